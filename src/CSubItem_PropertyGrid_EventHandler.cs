/*
 * Event argument classes and delegates for sub-item events from a C1 property grid. Each args
 * object takes its values in the constructor and exposes them through get-only properties.
 */
using System;


namespace TalsaRia
{
	#region Sub Items event handlers

	public class SubItemEventArgs : EventArgs
	{
		private C1.Win.C1Command.C1PropertyGridSubItem _subItem;
		public SubItemEventArgs(C1.Win.C1Command.C1PropertyGridSubItem subItem)
		{
			_subItem = subItem;
		}
		public C1.Win.C1Command.C1PropertyGridSubItem SubItem { get { return _subItem; } }
	}
	public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

	public class SubItemEndEditingEventArgs : EventArgs
	{
		private C1.Win.C1Command.C1PropertyGridSubItem _subItem;
		/// <summary>
		/// Records the CSubItemsList.AUTHORISED_AGENT value that applies when editing ends.
		/// Handlers read it through Agent.
		/// </summary>
		private CSubItemsList.AUTHORISED_AGENT m_agent;
		public SubItemEndEditingEventArgs(C1.Win.C1Command.C1PropertyGridSubItem subItem, CSubItemsList.AUTHORISED_AGENT agent)
		{
			_subItem = subItem;
			m_agent = agent;
		}
		public CSubItemsList.AUTHORISED_AGENT Agent { get { return m_agent; } }
		public C1.Win.C1Command.C1PropertyGridSubItem SubItem { get { return _subItem; } }
	}
	public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
	#endregion Sub Items event handlers
}
