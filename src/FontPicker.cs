using System.Drawing;
using System.Windows.Forms.Design;

namespace TalsaRia
{
	/// <summary>
	/// Provides a user interface for selecting a Font.
	/// </summary>
	public class FontPicker : PickerBase
	{
		/// <summary>
		/// Initializes a new instance of the FontPicker class.
		/// </summary>
		public FontPicker()
			: base(typeof(Font))
		{
			// sets the default value
			Value = SystemFonts.DefaultFont;
		}


		/// <summary>
		/// Gets or sets the currently selected Font.
		/// </summary>
		public new Font Value 
		{
			// The cast holds because the base is built for typeof(Font). Hiding with new keeps
			// callers typed as Font.
			get { return (Font)base.Value; }
			set { base.Value = value; }
		}
	}
}
