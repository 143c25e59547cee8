namespace TalsaRia {
	/// <summary>
	/// True when the fill runs from top to bottom, false when from left to right.
	/// </summary>
	public class CTopBottom : CValueAttribute {
		public CTopBottom(CDisplayAttributes ParentForm) : base(ParentForm, "TopBottom", true) {
		}

		public bool TopBottom {
			get{ return (bool)Value; }
			set{ Value = value; }
		}
	}
}
