/*
 * A user control that edits a font, a colour and horizontal and vertical justification held in
 * four attribute objects handed to SetProperties. Each control's change handler writes the new
 * value into those objects, raising PropertiesWillChange before the change and PropertiesChanged
 * after it. The justification buttons behave as two radio groups of three, kept consistent by the
 * handlers. DisconnectControls and ConnectControls bracket every stretch of code that sets
 * controls itself, so those sets do not re-enter the handlers or raise events. The constructor
 * never attaches handlers, so edits made before SetProperties runs change nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace TalsaRia
{
    public class TextPropertiesControl : UserControl
    {
        private IContainer components;
        private FontPickerControl fontPicker;
        private CheckBox checkBoxBold;
        private CheckBox checkBoxItalic;
        private CheckBox checkBoxUnderline;
        private NumericUpDown numericUpDown1;
        private ColorPicker colourPicker;
        private CheckBox checkBoxRight;
        private CheckBox checkBoxCentre;
        private CheckBox checkBoxLeft;
        private CheckBox checkBoxBottom;
        private CheckBox checkBoxVCentre;
        private CheckBox checkBoxTop;
        private TableLayoutPanel tableLayoutPanelJust;
        private TableLayoutPanel tableLayoutPanelStyle;
        private TableLayoutPanel tableLayoutFont;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Only builds the child controls. Handlers are first attached when SetProperties calls
        /// UpdateUI.
        /// </summary>
        public TextPropertiesControl()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Builds a one-column, four-row table: font picker with size spinner, then
        /// bold/italic/underline, then colour, then six justification buttons. The buttons are
        /// check boxes with Button appearance, so they act as toggles. The size spinner is
        /// read-only, so typing is blocked, and its minimum and starting value are both 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRight = new System.Windows.Forms.CheckBox();
            this.checkBoxCentre = new System.Windows.Forms.CheckBox();
            this.checkBoxLeft = new System.Windows.Forms.CheckBox();
            this.checkBoxBottom = new System.Windows.Forms.CheckBox();
            this.checkBoxVCentre = new System.Windows.Forms.CheckBox();
            this.checkBoxTop = new System.Windows.Forms.CheckBox();
            this.colourPicker = new TalsaRia.ColorPicker();
            this.fontPicker = new TalsaRia.FontPickerControl();
            this.tableLayoutPanelJust = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelStyle = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutFont = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.tableLayoutPanelJust.SuspendLayout();
            this.tableLayoutPanelStyle.SuspendLayout();
            this.tableLayoutFont.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Image = global::TalsaRia.Properties.Resources.boldhs;
            this.checkBoxBold.Location = new System.Drawing.Point(3, 3);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(22, 22);
            this.checkBoxBold.TabIndex = 2;
            this.checkBoxBold.UseVisualStyleBackColor = true;
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxItalic.AutoSize = true;
            this.checkBoxItalic.Image = global::TalsaRia.Properties.Resources.ItalicHS;
            this.checkBoxItalic.Location = new System.Drawing.Point(31, 3);
            this.checkBoxItalic.Name = "checkBoxItalic";
            this.checkBoxItalic.Size = new System.Drawing.Size(22, 22);
            this.checkBoxItalic.TabIndex = 3;
            this.checkBoxItalic.UseVisualStyleBackColor = true;
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxUnderline.AutoSize = true;
            this.checkBoxUnderline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxUnderline.Location = new System.Drawing.Point(59, 3);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new System.Drawing.Size(26, 23);
            this.checkBoxUnderline.TabIndex = 4;
            this.checkBoxUnderline.Text = "U";
            this.checkBoxUnderline.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(156, 3);
            this.numericUpDown1.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new System.Drawing.Size(44, 20);
            this.numericUpDown1.TabIndex = 6;
            this.numericUpDown1.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // checkBoxRight
            // 
            this.checkBoxRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRight.AutoSize = true;
            this.checkBoxRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRight.Image = global::TalsaRia.Properties.Resources.AlignObjectsRightHS;
            this.checkBoxRight.Location = new System.Drawing.Point(59, 3);
            this.checkBoxRight.Name = "checkBoxRight";
            this.checkBoxRight.Size = new System.Drawing.Size(22, 22);
            this.checkBoxRight.TabIndex = 13;
            this.checkBoxRight.UseVisualStyleBackColor = true;
            // 
            // checkBoxCentre
            // 
            this.checkBoxCentre.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCentre.AutoSize = true;
            this.checkBoxCentre.Image = global::TalsaRia.Properties.Resources.AlignObjectsCenteredHorizontalHS;
            this.checkBoxCentre.Location = new System.Drawing.Point(31, 3);
            this.checkBoxCentre.Name = "checkBoxCentre";
            this.checkBoxCentre.Size = new System.Drawing.Size(22, 22);
            this.checkBoxCentre.TabIndex = 12;
            this.checkBoxCentre.UseVisualStyleBackColor = true;
            // 
            // checkBoxLeft
            // 
            this.checkBoxLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLeft.AutoSize = true;
            this.checkBoxLeft.Image = global::TalsaRia.Properties.Resources.AlignObjectsLeftHS;
            this.checkBoxLeft.Location = new System.Drawing.Point(3, 3);
            this.checkBoxLeft.Name = "checkBoxLeft";
            this.checkBoxLeft.Size = new System.Drawing.Size(22, 22);
            this.checkBoxLeft.TabIndex = 11;
            this.checkBoxLeft.UseVisualStyleBackColor = true;
            // 
            // checkBoxBottom
            // 
            this.checkBoxBottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxBottom.AutoSize = true;
            this.checkBoxBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxBottom.Image = global::TalsaRia.Properties.Resources.AlignObjectsBottomHS;
            this.checkBoxBottom.Location = new System.Drawing.Point(170, 3);
            this.checkBoxBottom.Name = "checkBoxBottom";
            this.checkBoxBottom.Size = new System.Drawing.Size(22, 22);
            this.checkBoxBottom.TabIndex = 17;
            this.checkBoxBottom.UseVisualStyleBackColor = true;
            // 
            // checkBoxVCentre
            // 
            this.checkBoxVCentre.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxVCentre.AutoSize = true;
            this.checkBoxVCentre.Image = global::TalsaRia.Properties.Resources.AlignObjectsCenteredVerticalHS;
            this.checkBoxVCentre.Location = new System.Drawing.Point(142, 3);
            this.checkBoxVCentre.Name = "checkBoxVCentre";
            this.checkBoxVCentre.Size = new System.Drawing.Size(22, 22);
            this.checkBoxVCentre.TabIndex = 16;
            this.checkBoxVCentre.UseVisualStyleBackColor = true;
            // 
            // checkBoxTop
            // 
            this.checkBoxTop.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxTop.AutoSize = true;
            this.checkBoxTop.Image = global::TalsaRia.Properties.Resources.AlignObjectsTopHS;
            this.checkBoxTop.Location = new System.Drawing.Point(114, 3);
            this.checkBoxTop.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.checkBoxTop.Name = "checkBoxTop";
            this.checkBoxTop.Size = new System.Drawing.Size(22, 22);
            this.checkBoxTop.TabIndex = 15;
            this.checkBoxTop.UseVisualStyleBackColor = true;
            // 
            // colourPicker
            // 
            this.colourPicker.BackColor = System.Drawing.SystemColors.Window;
            this.colourPicker.Context = null;
            this.colourPicker.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colourPicker.Location = new System.Drawing.Point(3, 72);
            this.colourPicker.Name = "colourPicker";
            this.colourPicker.ReadOnly = false;
            this.colourPicker.Size = new System.Drawing.Size(146, 20);
            this.colourPicker.TabIndex = 10;
            this.colourPicker.Text = "<Inherit>";
            this.colourPicker.Value = System.Drawing.Color.White;
            // 
            // fontPicker
            // 
            this.fontPicker.Family = "Arial";
            this.fontPicker.Location = new System.Drawing.Point(3, 3);
            this.fontPicker.Name = "fontPicker";
            this.fontPicker.Size = new System.Drawing.Size(147, 22);
            this.fontPicker.TabIndex = 0;
            // 
            // tableLayoutPanelJust
            // 
            this.tableLayoutPanelJust.AutoSize = true;
            this.tableLayoutPanelJust.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelJust.ColumnCount = 6;
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxLeft, 0, 0);
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxBottom, 5, 0);
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxCentre, 1, 0);
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxVCentre, 4, 0);
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxRight, 2, 0);
            this.tableLayoutPanelJust.Controls.Add(this.checkBoxTop, 3, 0);
            this.tableLayoutPanelJust.Location = new System.Drawing.Point(3, 98);
            this.tableLayoutPanelJust.Name = "tableLayoutPanelJust";
            this.tableLayoutPanelJust.RowCount = 1;
            this.tableLayoutPanelJust.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelJust.Size = new System.Drawing.Size(195, 28);
            this.tableLayoutPanelJust.TabIndex = 18;
            // 
            // tableLayoutPanelStyle
            // 
            this.tableLayoutPanelStyle.AutoSize = true;
            this.tableLayoutPanelStyle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelStyle.ColumnCount = 3;
            this.tableLayoutPanelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStyle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStyle.Controls.Add(this.checkBoxBold, 0, 0);
            this.tableLayoutPanelStyle.Controls.Add(this.checkBoxItalic, 1, 0);
            this.tableLayoutPanelStyle.Controls.Add(this.checkBoxUnderline, 2, 0);
            this.tableLayoutPanelStyle.Location = new System.Drawing.Point(3, 37);
            this.tableLayoutPanelStyle.Name = "tableLayoutPanelStyle";
            this.tableLayoutPanelStyle.RowCount = 1;
            this.tableLayoutPanelStyle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStyle.Size = new System.Drawing.Size(88, 29);
            this.tableLayoutPanelStyle.TabIndex = 19;
            // 
            // tableLayoutFont
            // 
            this.tableLayoutFont.AutoSize = true;
            this.tableLayoutFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutFont.ColumnCount = 2;
            this.tableLayoutFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFont.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFont.Controls.Add(this.fontPicker, 0, 0);
            this.tableLayoutFont.Controls.Add(this.numericUpDown1, 1, 0);
            this.tableLayoutFont.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutFont.Name = "tableLayoutFont";
            this.tableLayoutFont.RowCount = 1;
            this.tableLayoutFont.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFont.Size = new System.Drawing.Size(203, 28);
            this.tableLayoutFont.TabIndex = 20;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutFont, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelJust, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelStyle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.colourPicker, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 129);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // TextPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TextPropertiesControl";
            this.Size = new System.Drawing.Size(209, 129);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.tableLayoutPanelJust.ResumeLayout(false);
            this.tableLayoutPanelJust.PerformLayout();
            this.tableLayoutPanelStyle.ResumeLayout(false);
            this.tableLayoutPanelStyle.PerformLayout();
            this.tableLayoutFont.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// Parameterless, so listeners are not told which property changed and must read the
        /// objects themselves.
        /// </summary>
        public delegate void PropertiesChangedHandler();
        /// <summary>
        /// Raised after the attribute object has been updated.
        /// </summary>
        public event PropertiesChangedHandler PropertiesChanged;
        /// <summary>
        /// Raised before the attribute object is touched, so a listener can still see the old
        /// values.
        /// </summary>
        public event PropertiesChangedHandler PropertiesWillChange;

        /// <summary>
        /// Placeholders used until SetProperties replaces them with the caller's objects.
        /// </summary>
        private CFont _Font = new CFont(null,0);
        private CForeColor _Color= new CForeColor(null);
        private CHorizontalJustification _HJust = new CHorizontalJustification(null);
        private CVerticalJustification _VJust = new CVerticalJustification(null);
        /// <summary>
        /// Removing a handler that is not attached does nothing, so calling this twice in a row
        /// does no harm.
        /// </summary>
        private void DisconnectControls()
        {
            fontPicker.FontSelectionChanged -= new FontPickerControl.FontSelectionChangedHandler(FontFamilyChanged);
            numericUpDown1.ValueChanged -= new EventHandler(FontSizeChanged);
            checkBoxBold.CheckedChanged -= new EventHandler(BoldChanged);
            checkBoxItalic.CheckedChanged -= new EventHandler(ItalicChanged);
            checkBoxUnderline.CheckedChanged -= new EventHandler(UnderlineChanged);
            checkBoxLeft.CheckedChanged -= new EventHandler(LeftChanged);
            checkBoxCentre.CheckedChanged -= new EventHandler(CentreChanged);
            checkBoxRight.CheckedChanged -= new EventHandler(RightChanged);
            checkBoxTop.CheckedChanged -= new EventHandler(TopChanged);
            checkBoxVCentre.CheckedChanged -= new EventHandler(VCentreChanged);
            checkBoxBottom.CheckedChanged -= new EventHandler(BottomChanged);
            colourPicker.ValueChanged -= new EventHandler(ColourChanged);
        }
        /// <summary>
        /// Must be paired with a preceding DisconnectControls. Calling it twice in a row attaches
        /// each handler twice, and every change would then be written and announced twice.
        /// </summary>
        private void ConnectControls()
        {
            fontPicker.FontSelectionChanged += new FontPickerControl.FontSelectionChangedHandler(FontFamilyChanged);
            numericUpDown1.ValueChanged += new EventHandler(FontSizeChanged);
            checkBoxBold.CheckedChanged += new EventHandler(BoldChanged);
            checkBoxItalic.CheckedChanged += new EventHandler(ItalicChanged);
            checkBoxUnderline.CheckedChanged += new EventHandler(UnderlineChanged);
            checkBoxLeft.CheckedChanged += new EventHandler(LeftChanged);
            checkBoxCentre.CheckedChanged += new EventHandler(CentreChanged);
            checkBoxRight.CheckedChanged += new EventHandler(RightChanged);
            checkBoxTop.CheckedChanged += new EventHandler(TopChanged);
            checkBoxVCentre.CheckedChanged += new EventHandler(VCentreChanged);
            checkBoxBottom.CheckedChanged += new EventHandler(BottomChanged);
            colourPicker.ValueChanged += new EventHandler(ColourChanged);        }
        private void RaisePropertiesChangedEvent()
        {
            if (PropertiesChanged != null) PropertiesChanged();
        }
        private void WillRaisePropertiesChangedEvent()
        {
            if (PropertiesWillChange != null) PropertiesWillChange();
        }
        /// <summary>
        /// Unlike the font handlers, raises no events when the picked colour already matches the
        /// stored one.
        /// </summary>
        private void ColourChanged(object sender, EventArgs e)
        {
            if (_Color.Color != colourPicker.Value)
            {
                WillRaisePropertiesChangedEvent();
                _Color.Color = colourPicker.Value;
                RaisePropertiesChangedEvent();
            }
        }
        /// <summary>
        /// Handlers are detached so that clearing the sibling boxes does not re-enter
        /// VCentreChanged or TopChanged. Unchecking Bottom falls back to Centre, so one box in the
        /// group stays checked.
        /// </summary>
        private void BottomChanged(object sender, EventArgs e)
        {
            DisconnectControls();
            WillRaisePropertiesChangedEvent();
            if (checkBoxBottom.Checked)
            {
                checkBoxVCentre.Checked = false;
                checkBoxTop.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom;
            }
            else
            {
                checkBoxVCentre.Checked = true;
                checkBoxTop.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Same radio-group pattern as BottomChanged. Unchecking Centre falls back to Bottom.
        /// </summary>
        private void VCentreChanged(object sender, EventArgs e)
        {
            DisconnectControls();
            WillRaisePropertiesChangedEvent();
            if (checkBoxVCentre.Checked)
            {
                checkBoxBottom.Checked = false;
                checkBoxTop.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre;
            }
            else
            {
                checkBoxBottom.Checked = true;
                checkBoxTop.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Raises PropertiesWillChange before detaching, the reverse of the two handlers above.
        /// Unchecking Top falls back to Bottom.
        /// </summary>
        private void TopChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            DisconnectControls();
            if (checkBoxTop.Checked)
            {
                checkBoxBottom.Checked = false;
                checkBoxVCentre.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Top;
            }
            else
            {
                checkBoxBottom.Checked = true;
                checkBoxTop.Checked = false;
                _VJust.Justification = CAttributeBase.T_VERTICAL_JUSTIFICATION.Bottom;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Horizontal counterpart of the vertical handlers. Unchecking Right falls back to Left.
        /// </summary>
        private void RightChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            DisconnectControls();
            if (checkBoxRight.Checked)
            {
                checkBoxLeft.Checked = false;
                checkBoxCentre.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            }
            else
            {
                checkBoxLeft.Checked = true;
                checkBoxRight.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Unchecking Centre falls back to Left.
        /// </summary>
        private void CentreChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            DisconnectControls();
            if (checkBoxCentre.Checked)
            {
                checkBoxLeft.Checked = false;
                checkBoxRight.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;
            }
            else
            {
                checkBoxLeft.Checked = true;
                checkBoxRight.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Unchecking Left falls back to Centre instead of Right.
        /// </summary>
        private void LeftChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            DisconnectControls();
            if (checkBoxLeft.Checked)
            {
                checkBoxRight.Checked = false;
                checkBoxCentre.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left;
            }
            else
            {
                checkBoxCentre.Checked = true;
                checkBoxRight.Checked = false;
                _HJust.Justification = CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre;
            }
            ConnectControls();
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Setting uses OR. Clearing uses XOR, which flips the bit, so it removes Underline only if
        /// the bit was set. For example, Bold|Underline ^ Underline gives Bold. UpdateUI keeps the
        /// box in step with the bit, so an unchecked event normally means the bit was set.
        /// </summary>
        private void UnderlineChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            if (checkBoxUnderline.Checked)
            {
                _Font.FontStyle = _Font.FontStyle | FontStyle.Underline;
            }
            else
            {
                _Font.FontStyle = _Font.FontStyle ^ FontStyle.Underline;
            }
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Same OR/XOR handling as UnderlineChanged, applied to the Italic bit.
        /// </summary>
        private void ItalicChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            if (checkBoxItalic.Checked)
            {
                _Font.FontStyle = _Font.FontStyle | FontStyle.Italic;
            }
            else
            {
                _Font.FontStyle = _Font.FontStyle ^ FontStyle.Italic;
            }
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Same OR/XOR handling as UnderlineChanged, applied to the Bold bit.
        /// </summary>
        private void BoldChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            if (checkBoxBold.Checked)
            {
                _Font.FontStyle = _Font.FontStyle | FontStyle.Bold;
            }
            else
            {
                _Font.FontStyle = _Font.FontStyle ^ FontStyle.Bold;
            }
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// The spinner's decimal is cast to float, so 12 becomes 12f. Both events are raised even
        /// when the size is unchanged.
        /// </summary>
        private void FontSizeChanged(object sender, EventArgs e)
        {
            WillRaisePropertiesChangedEvent();
            float value = (float)numericUpDown1.Value;
            if (value != _Font.FontSize)
            {
                _Font.FontSize = value;
            }
            RaisePropertiesChangedEvent();
        }
        /// <summary>
        /// Has no parameters because it matches FontPickerControl's own delegate. Both events are
        /// raised even when the family is unchanged.
        /// </summary>
        private void FontFamilyChanged()
        {
            WillRaisePropertiesChangedEvent();
            if (fontPicker.Family != _Font.FontName)
            {
                _Font.FontName = fontPicker.Family;
            }
            RaisePropertiesChangedEvent();
        }

        /// <summary>
        /// Copies the stored attributes into the controls with handlers detached, so these sets
        /// neither write back into the objects nor raise events.
        /// </summary>
        private void UpdateUI()
        {
            DisconnectControls();
            fontPicker.Family = _Font.FontName;
            // A size outside Minimum..Maximum shows at the nearest end; the font keeps its own size.
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, (decimal)_Font.FontSize));

            // The style boxes below read FontStyle only after ValidateFont has run on the font.
            CDisplayObject.ValidateFont(_Font);
            checkBoxBold.Checked = (_Font.FontStyle & FontStyle.Bold) == FontStyle.Bold;
            checkBoxItalic.Checked = (_Font.FontStyle & FontStyle.Italic) == FontStyle.Italic;
            checkBoxUnderline.Checked = (_Font.FontStyle & FontStyle.Underline) == FontStyle.Underline;
            bool canFull;
            bool canBold;
            bool canItalic;
            bool canUnderline;
            bool canStrikeOut;
            // This overload reports per-style availability. Only the bold, italic and underline
            // flags are applied here, by enabling or disabling their boxes.
            CDisplayObject.ValidateFont(_Font, out canFull, out canBold, out canItalic, out canUnderline, out canStrikeOut);
            checkBoxBold.Enabled = canBold;
            checkBoxItalic.Enabled = canItalic;
            checkBoxUnderline.Enabled = canUnderline;

            // Any value other than Centre or Right shows as Left.
            switch (_HJust.Justification)
            {
                case CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre:
                    checkBoxCentre.Checked = true;
                    checkBoxLeft.Checked = false;
                    checkBoxRight.Checked = false;
                    break;
                case CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right:
                    checkBoxCentre.Checked = false;
                    checkBoxLeft.Checked = false;
                    checkBoxRight.Checked = true;
                    break;
                default:
                    checkBoxCentre.Checked = false;
                    checkBoxLeft.Checked = true;
                    checkBoxRight.Checked = false;
                    break;
            }

            // Any value other than Centre or Top shows as Bottom.
            switch (_VJust.Justification)
            {
                case CAttributeBase.T_VERTICAL_JUSTIFICATION.Centre:
                    checkBoxVCentre.Checked = true;
                    checkBoxTop.Checked = false;
                    checkBoxBottom.Checked = false;
                    break;
                case CAttributeBase.T_VERTICAL_JUSTIFICATION.Top:
                    checkBoxVCentre.Checked = false;
                    checkBoxBottom.Checked = false;
                    checkBoxTop.Checked = true;
                    break;
                default:
                    checkBoxVCentre.Checked = false;
                    checkBoxBottom.Checked = true;
                    checkBoxTop.Checked = false;
                    break;
            }

            // Set while detached, so ColourChanged does not fire for this assignment.
            colourPicker.Value = _Color.Color;
            ConnectControls();
        }

        /// <summary>
        /// Exposes the data from a CText object to the user for editing
        /// </summary>
        public void SetProperties(CFont TheFont, CForeColor TheColor, CHorizontalJustification HJust, CVerticalJustification VJust)
        {
            // After these assignments the handlers write into whatever objects the caller passed.
            // UpdateUI then redraws the controls and attaches the handlers.
            _Font = TheFont;
            _Color= TheColor;
            _HJust = HJust;
            _VJust = VJust;
            UpdateUI();
        }
        /// <summary>
        /// Write-only. Hiding the row does not stop UpdateUI from setting the justification
        /// buttons.
        /// </summary>
        public bool ShowJustification
        {
            set
            {
                tableLayoutPanelJust.Visible = value;
            }
        }

    }
}
