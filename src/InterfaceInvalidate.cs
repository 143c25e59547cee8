/*
 * Declares a single call that takes a RectangleF region to invalidate.
 */
using System.Drawing;

namespace TalsaRia
{
	public interface InterfaceInvalidate
	{
		void InvalidateRegion(RectangleF Region);
	}
}
