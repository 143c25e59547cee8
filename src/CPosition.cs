namespace TalsaRia {
	using System.Drawing;

	/// <summary>
	/// The top left corner of a region. (0, 0) by default.
	/// </summary>
	public class CPosition : CAttributeGroup {
		private CValueAttribute ms_X;
		private CValueAttribute ms_Y;

		public CPosition(CDisplayAttributes ParentForm) : base(ParentForm, "Position") {
			ms_X = new CValueAttribute(ParentForm, "X", 0F);
			ms_Y = new CValueAttribute(ParentForm, "Y", 0F);
			SetParts(ms_X, ms_Y);
		}

		public PointF Position {
			get{ return new PointF((float)ms_X.Value, (float)ms_Y.Value); }
			set{ ms_X.Value = value.X; ms_Y.Value = value.Y; }
		}
	}
}
