using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaRia
{
    /// <summary>
    /// Lets the user choose one of the installed font families.
    /// </summary>
    public class FontPickerControl : ComboBox
    {
        public delegate void FontSelectionChangedHandler();
        /// <summary>
        /// Raised whenever the chosen family changes.
        /// </summary>
        public event FontSelectionChangedHandler FontSelectionChanged;

        private string mFamily = "";

        public FontPickerControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (FontFamily Family in FontFamily.Families)
            {
                if (!Items.Contains(Family.Name))
                    Items.Add(Family.Name);
            }
        }

        /// <summary>
        /// A family that isn't installed selects nothing and reads back as it was given.
        /// </summary>
        public string Family
        {
            get { return SelectedIndex < 0 ? mFamily : (string)SelectedItem; }
            set
            {
                mFamily = value;
                SelectedIndex = Items.IndexOf(value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (FontSelectionChanged != null) FontSelectionChanged();
        }
    }
}
