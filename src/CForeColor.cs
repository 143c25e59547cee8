namespace TalsaRia {
	using System.Drawing;

	/// <summary>
	/// The colour of text or of a line. Black by default.
	/// </summary>
	public class CForeColor : CValueAttribute {
		public CForeColor(CDisplayAttributes ParentForm) : base(ParentForm, "ForeColor", Color.Black) {
		}

		public Color Color {
			get{ return (Color)Value; }
			set{ Value = value; }
		}
	}
}
