/*
 * Drop-down for choosing a rotation of none, 90, 180 or 270 degrees, kept in the CRotation handed
 * in by SetProperties. Choosing an entry raises PropertiesWillChange, writes the matching rotation
 * into mRotation, then raises PropertiesChanged; SetProperties shows the current rotation without
 * raising either event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaRia {
	public class RotationPropertiesControl : UserControl {
		private IContainer components;
		private ComboBox rotationCombobox1;
		public delegate void PropertiesChangedHandler();
		/// <summary>
		/// Placeholder rotation until SetProperties replaces it.
		/// </summary>
		private CRotation mRotation = new CRotation((CDisplayAttributes)null);

		public RotationPropertiesControl() {
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.rotationCombobox1 = new ComboBox();
			this.SuspendLayout();

			this.rotationCombobox1.Dock = DockStyle.Fill;
			this.rotationCombobox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.rotationCombobox1.FormattingEnabled = true;
            this.rotationCombobox1.Items.AddRange(new object[] {
            Comm.strings.LABEL_NONE,
            Comm.strings.LABEL_DEG_90,
            Comm.strings.LABEL_DEG_180,
            Comm.strings.LABEL_DEG_270});
			
			this.rotationCombobox1.Location = new System.Drawing.Point(0, 0);
			this.rotationCombobox1.Name = "rotationCombobox1";
			this.rotationCombobox1.Size = new System.Drawing.Size(124, 21);
			this.rotationCombobox1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rotationCombobox1);
            this.Name = "RotationPropertiesControl";
            this.Size = new System.Drawing.Size(124, 24);
            this.ResumeLayout(false);
        }
		public event RotationPropertiesControl.PropertiesChangedHandler PropertiesChanged;
		public event RotationPropertiesControl.PropertiesChangedHandler PropertiesWillChange;

		private void OnPropertiesChanged() {
			if (this.PropertiesChanged != null) {
				this.PropertiesChanged();
			}
		}
		private void OnPropertiesWillChange() {
			if (this.PropertiesWillChange != null) {
				this.PropertiesWillChange();
			}
		}
		/// <summary>
		/// Wired to the combo only by elementToControl, so it does not run before the first
		/// SetProperties call.
		/// </summary>
		private void mID_RotationChanged(object sender, EventArgs e) {
			this.OnPropertiesWillChange();
			// Index order follows the items added in InitializeComponent: 1, 2 and 3 map to 90,
			// 180 and 270, while 0 or no selection (-1) maps to no rotation.
			switch (this.rotationCombobox1.SelectedIndex) {
				case 1:
					this.mRotation.Rotation = CRotation.T_ROTATION.ROTATE_90;
					break;
				case 2:
					this.mRotation.Rotation = CRotation.T_ROTATION.ROTATE_180;
					break;
				case 3:
					this.mRotation.Rotation = CRotation.T_ROTATION.ROTATE_270;
					break;
				default:
					this.mRotation.Rotation = CRotation.T_ROTATION.NO_ROTATION;
					break;
			}
			this.OnPropertiesChanged();
		}

		private void elementToControl()
		{
			// Detaching first keeps the programmatic SelectedIndex change from firing the two
			// change events; removing a handler that is not attached does nothing, so the first
			// call needs no special case.
			rotationCombobox1.SelectedIndexChanged -= new EventHandler(mID_RotationChanged);
			switch (mRotation.Rotation)
			{
				case CRotation.T_ROTATION.NO_ROTATION:
					this.rotationCombobox1.SelectedIndex = 0;
					break;
				case CRotation.T_ROTATION.ROTATE_90:
					this.rotationCombobox1.SelectedIndex = 1;
					break;
				case CRotation.T_ROTATION.ROTATE_180:
					this.rotationCombobox1.SelectedIndex = 2;
					break;
				case CRotation.T_ROTATION.ROTATE_270:
					this.rotationCombobox1.SelectedIndex = 3;
					break;
				// Any other rotation value is shown as no rotation.
				default:
					this.rotationCombobox1.SelectedIndex = 0;
					break;
			}
			rotationCombobox1.SelectedIndexChanged += new EventHandler(mID_RotationChanged);
		}
		public void SetProperties(CRotation TheRotation)
		{
			mRotation = TheRotation;
			elementToControl();
		}
	}
}
