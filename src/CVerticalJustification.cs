namespace TalsaRia {
	/// <summary>
	/// Vertical placement of an element's content. Top by default.
	/// </summary>
	public class CVerticalJustification : CValueAttribute {
		public CVerticalJustification(CDisplayAttributes ParentForm) : base(ParentForm, "VerticalJustification", T_VERTICAL_JUSTIFICATION.Top) {
		}

		public T_VERTICAL_JUSTIFICATION Justification {
			get{ return (T_VERTICAL_JUSTIFICATION)Value; }
			set{ Value = value; }
		}
	}
}
