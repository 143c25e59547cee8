using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalsaRia
{
    /// <summary>
    /// Edits one value of the type given to the constructor, as a property grid edits a cell. The
    /// value shows as the text of the type's TypeConverter, beside a swatch that the Editor paints
    /// where it paints values. The drop-down button runs the Editor, by default the type's own
    /// UITypeEditor, through the IWindowsFormsEditorService that the picker provides; where the
    /// Editor opens nothing and the converter has standard values, it offers those in a list.
    /// </summary>
    public class PickerBase : Control, IWindowsFormsEditorService, IServiceProvider
    {
        private const int mButtonWidth = 18;
        private Type mType;
        private object mValue;
        private UITypeEditor mEditor;
        private ITypeDescriptorContext mContext;
        private bool mTextEditable = true;
        private bool mReadOnly = false;
        private bool mPaintValueFrame = true;
        private int mPaintValueWidth = 20;
        private TextBox mTextBox = new TextBox();
        private Button mDropDownButton = new Button();
        private Form mDropDown;

        /// <summary>
        /// Raised whenever Value changes, by the user or by code.
        /// </summary>
        public event EventHandler ValueChanged;

        public PickerBase(Type ValueType)
        {
            mType = ValueType;
            mEditor = (UITypeEditor)TypeDescriptor.GetEditor(ValueType, typeof(UITypeEditor));
            mTextBox.BorderStyle = BorderStyle.None;
            mTextBox.KeyDown += new KeyEventHandler(TextBoxKeyDown);
            mTextBox.Leave += new EventHandler(TextBoxLeave);
            mDropDownButton.Dock = DockStyle.Right;
            mDropDownButton.Width = mButtonWidth;
            mDropDownButton.Text = "v";
            mDropDownButton.Click += new EventHandler(DropDownButtonClick);
            Controls.Add(mTextBox);
            Controls.Add(mDropDownButton);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public object Value
        {
            get { return mValue; }
            set
            {
                if (!Equals(mValue, value))
                {
                    mValue = value;
                    mTextBox.Text = Converter.ConvertToString(mContext, mValue);
                    Invalidate();
                    if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The text shown, which is the value's text unless something else was set since.
        /// </summary>
        public override string Text
        {
            get { return mTextBox.Text; }
            set { mTextBox.Text = value; }
        }

        public UITypeEditor Editor
        {
            get { return mEditor; }
            set { mEditor = value; PerformLayout(); Invalidate(); }
        }

        public ITypeDescriptorContext Context
        {
            get { return mContext; }
            set { mContext = value; }
        }

        /// <summary>
        /// Typed text is taken as the value only when this is true.
        /// </summary>
        public bool TextEditable
        {
            get { return mTextEditable; }
            set { mTextEditable = value; mTextBox.ReadOnly = !mTextEditable || mReadOnly; }
        }

        /// <summary>
        /// A read-only picker takes no typed text and opens nothing.
        /// </summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; TextEditable = mTextEditable; mDropDownButton.Enabled = !mReadOnly; }
        }

        public bool PaintValueFrame
        {
            get { return mPaintValueFrame; }
            set { mPaintValueFrame = value; Invalidate(); }
        }

        public int PaintValueWidth
        {
            get { return mPaintValueWidth; }
            set { mPaintValueWidth = value; PerformLayout(); Invalidate(); }
        }

        private TypeConverter Converter
        {
            get { return TypeDescriptor.GetConverter(mType); }
        }

        private bool PaintsValue
        {
            get { return mEditor != null && mEditor.GetPaintValueSupported(mContext); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int Left = PaintsValue ? mPaintValueWidth + 6 : 2;
            mTextBox.SetBounds(Left, (Height - mTextBox.Height) / 2, Math.Max(0, Width - Left - mButtonWidth - 2), mTextBox.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (PaintsValue)
            {
                Rectangle Swatch = new Rectangle(2, 2, mPaintValueWidth, Height - 5);
                mEditor.PaintValue(new PaintValueEventArgs(mContext, mValue, e.Graphics, Swatch));
                if (mPaintValueFrame)
                    e.Graphics.DrawRectangle(SystemPens.WindowText, Swatch);
            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                TakeText();
        }

        private void TextBoxLeave(object sender, EventArgs e)
        {
            TakeText();
        }

        /// <summary>
        /// Text that the converter can't read leaves the value as it was and shows it again.
        /// </summary>
        private void TakeText()
        {
            if (!mTextEditable || mReadOnly)
                return;
            try
            {
                Value = Converter.ConvertFromString(mContext, mTextBox.Text);
            }
            catch (Exception)
            {
            }
            mTextBox.Text = Converter.ConvertToString(mContext, mValue);
        }

        private void DropDownButtonClick(object sender, EventArgs e)
        {
            if (mReadOnly)
                return;
            if (mEditor != null && mEditor.GetEditStyle(mContext) != UITypeEditorEditStyle.None)
                Value = mEditor.EditValue(mContext, this, mValue);
            else if (Converter.GetStandardValuesSupported(mContext))
                DropDownControl(StandardValuesList());
        }

        /// <summary>
        /// The converter's standard values, each painted as the picker paints its value; choosing
        /// one makes it the value and closes the drop-down.
        /// </summary>
        private ListBox StandardValuesList()
        {
            ListBox List = new ListBox();
            List.DrawMode = DrawMode.OwnerDrawFixed;
            List.ItemHeight = 18;
            foreach (object StandardValue in Converter.GetStandardValues(mContext))
                List.Items.Add(StandardValue);
            List.Height = List.ItemHeight * List.Items.Count + 4;
            List.SelectedItem = mValue;
            List.DrawItem += new DrawItemEventHandler(StandardValueDrawItem);
            List.SelectedIndexChanged += new EventHandler(StandardValueChosen);
            return List;
        }

        private void StandardValueDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            object Item = ((ListBox)sender).Items[e.Index];
            e.DrawBackground();
            int TextLeft = e.Bounds.Left + 2;
            if (PaintsValue)
            {
                Rectangle Swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, mPaintValueWidth, e.Bounds.Height - 5);
                mEditor.PaintValue(new PaintValueEventArgs(mContext, Item, e.Graphics, Swatch));
                if (mPaintValueFrame)
                    e.Graphics.DrawRectangle(SystemPens.WindowText, Swatch);
                TextLeft = Swatch.Right + 4;
            }
            TextRenderer.DrawText(e.Graphics, Converter.ConvertToString(mContext, Item), e.Font,
                new Point(TextLeft, e.Bounds.Top + 2), e.ForeColor);
        }

        private void StandardValueChosen(object sender, EventArgs e)
        {
            Value = ((ListBox)sender).SelectedItem;
            CloseDropDown();
        }

        #region IWindowsFormsEditorService, IServiceProvider
        /// <summary>
        /// Shows the control under the picker and returns when CloseDropDown is called or the
        /// drop-down loses the focus.
        /// </summary>
        public void DropDownControl(Control control)
        {
            mDropDown = new Form();
            mDropDown.FormBorderStyle = FormBorderStyle.None;
            mDropDown.ShowInTaskbar = false;
            mDropDown.StartPosition = FormStartPosition.Manual;
            mDropDown.Location = PointToScreen(new Point(0, Height));
            mDropDown.ClientSize = new Size(Math.Max(Width, control.Width), control.Height);
            control.Dock = DockStyle.Fill;
            mDropDown.Controls.Add(control);
            mDropDown.Deactivate += new EventHandler(DropDownDeactivate);
            mDropDown.ShowDialog(this);
            mDropDown.Controls.Remove(control);
            mDropDown.Dispose();
            mDropDown = null;
        }

        public void CloseDropDown()
        {
            if (mDropDown != null && mDropDown.Visible)
                mDropDown.Close();
        }

        public DialogResult ShowDialog(Form dialog)
        {
            return dialog.ShowDialog(this);
        }

        private void DropDownDeactivate(object sender, EventArgs e)
        {
            CloseDropDown();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }
        #endregion
    }
}
