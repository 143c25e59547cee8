namespace TalsaRia {
	/// <summary>
	/// The style of a region's border line: its colour, black by default.
	/// </summary>
	public class CLineStyle : CAttributeGroup {
		private CForeColor ms_LineColor;

		public CLineStyle(CDisplayAttributes ParentForm) : base(ParentForm, "LineStyle") {
			ms_LineColor = new CForeColor(ParentForm);
			SetParts(ms_LineColor);
		}

		public CForeColor LineColor {
			get{ return ms_LineColor; }
		}
	}
}
