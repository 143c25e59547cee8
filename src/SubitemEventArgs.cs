/*
 * Event argument types for list view subitem events. The base class carries the list item and a
 * column index. The end-editing subclass adds display text and a cancel flag, both settable, so a
 * handler can change them before the raiser reads them back.
 */
using System;
using System.Windows.Forms;

namespace TalsaRia.ListViewEditing
{
    public class SubItemEventArgs : EventArgs
    {
        private ListViewItem _ListViewItem;
        /// <summary>
        /// The -1 default never survives, because the only constructor always overwrites it.
        /// </summary>
        private int _ColIndex = -1;

        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            _ColIndex = subItem;
            _ListViewItem = item;
        }
        public int SubItem
        {
            get
            {
                return _ColIndex;
            }
        }
        public ListViewItem Item
        {
            get
            {
                return _ListViewItem;
            }
        }
    }
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _DisplayText = string.Empty;
        /// <summary>
        /// Starts as true but is always replaced by the constructor's cancel argument.
        /// </summary>
        private bool _Cancel = true;

        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string display, bool cancel)
            :
            base(item, subItem)
        {
            _DisplayText = display;
            _Cancel = cancel;
        }

        /// <summary>
        /// The setter lets a handler replace the text that will be shown once editing ends.
        /// </summary>
        public string DisplayText
        {
            get { return _DisplayText; }
            set { _DisplayText = value; }
        }
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

    }
}
