/*
 * A properties view is bound to a CDisplayObject and registers listeners that get before-change
 * and after-change callbacks.
 */
using System;

namespace TalsaRia
{
	public interface InterfaceDisplayObjectProperties
	{
		bool SetDisplayObject(CDisplayObject Object);
		void AddPropertiesUpdated(InterfaceDisplayObjectPropertiesUpdated PropertiesUpdatedInterface);
	}

	public interface InterfaceDisplayObjectPropertiesUpdated
	{
		void PropertiesChanged();
		void PropertiesWillChange();
	}
}
