namespace TalsaRia {
	using System.Drawing;

	/// <summary>
	/// The form, the page, that a template's elements stand on: where it is and how big.
	/// </summary>
	public class CParentForm : CDisplayAttributes {
		private PointF ms_Position;
		private float ms_Width;
		private float ms_Height;

		public PointF Position {
			get{ return ms_Position; }
			set{ ms_Position = value; }
		}

		public float Width {
			get{ return ms_Width; }
			set{ ms_Width = value; }
		}

		public float Height {
			get{ return ms_Height; }
			set{ ms_Height = value; }
		}
	}
}
