namespace TalsaRia {
	/// <summary>
	/// Horizontal placement of an element's content. Left by default.
	/// </summary>
	public class CHorizontalJustification : CValueAttribute {
		public CHorizontalJustification(CDisplayAttributes ParentForm) : base(ParentForm, "HorizontalJustification", T_HORIZONTAL_JUSTIFICATION.Left) {
		}

		public T_HORIZONTAL_JUSTIFICATION Justification {
			get{ return (T_HORIZONTAL_JUSTIFICATION)Value; }
			set{ Value = value; }
		}
	}
}
