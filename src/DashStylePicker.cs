using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalsaRia
{
	/// <summary>
	/// Picks a dash style from a predefined selection.
	/// 
	/// The selection list is defined as a subclass of UITypeEditor that
	/// implements these key methods:
	/// 
	///		GetPaintValueSupported -	tells the propertygrid to call the
	///									PaintValue method of the selector.
	///		
	///		PaintValue -	paints the value using the values Graphics object.
	///	
	/// </summary>
	public class DashStylePicker : PickerBase
	{
		private class DashDropDown : UITypeEditor
		{
			public DashDropDown()
			{
			}

			/// <summary>
			/// None means the editor opens no drop-down or dialog and only paints the value.
			/// </summary>
			public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
			{
				return UITypeEditorEditStyle.None;
			}

			public override bool GetPaintValueSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			// Paint a representation of the value onto a supplied graphics surface.
			public override void PaintValue(PaintValueEventArgs e)
			{
				// A null value paints nothing, and any other value must be a DashStyle or the cast
				// throws.
				if ( e.Value != null )
				{
					System.Drawing.Drawing2D.DashStyle dashStyle = (System.Drawing.Drawing2D.DashStyle)e.Value;

					Rectangle bounds = e.Bounds;
					// Vertical centre of the cell; for example, Y 2 and Height 16 give 10.
					int middle = bounds.Y + bounds.Height / 2;
					Point left = new Point(bounds.Left, middle);
					Point right = new Point(bounds.Right, middle);

					Pen pen = new Pen(SystemColors.WindowText);
					
					pen.DashStyle = dashStyle;
					// GDI+ dash lengths scale with pen width, so width 2 doubles the dash pattern.
					pen.Width = 2;

					// Both pen and brush are released in the finally block even if drawing throws.
					Brush backgroundBrush = new SolidBrush(SystemColors.Window);
					
					try 
					{
						// Save the state of the Graphics object.
						System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();

						// Fill the background of the item with the background color.
						e.Graphics.FillRectangle(backgroundBrush, bounds);

						// Draw the item using a dashed line.
						e.Graphics.DrawLine(pen, left, right);
						
						// Restore the state of the Graphics instance.
						e.Graphics.Restore(state);

					} 
					finally 
					{
						// Release the pen and the brush.
						pen.Dispose();
						backgroundBrush.Dispose();

					}
				}
			}
		}



		public DashStylePicker() : base(typeof(System.Drawing.Drawing2D.DashStyle))
		{
			Value = System.Drawing.Drawing2D.DashStyle.Solid;
			Editor = new DashDropDown();
			TextEditable = false;
			PaintValueFrame = false;	// Let property grid paint the frame
			PaintValueWidth = 40;
		}

		public System.Drawing.Drawing2D.DashStyle Value
		{
			get
			{
				return (System.Drawing.Drawing2D.DashStyle)base.Value;
			}
			set
			{
				base.Value = value;
			}
		}
	}
}
