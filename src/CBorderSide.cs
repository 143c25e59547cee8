namespace TalsaRia {
	/// <summary>
	/// The sides of a region's border that are drawn. All of them by default.
	/// </summary>
	public class CBorderSide : CValueAttribute {
		public CBorderSide(CDisplayAttributes ParentForm) : base(ParentForm, "BorderSides", T_BORDER_SIDES.All) {
		}

		public T_BORDER_SIDES Sides {
			get{ return (T_BORDER_SIDES)Value; }
			set{ Value = value; }
		}
	}
}
