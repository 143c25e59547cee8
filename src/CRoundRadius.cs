namespace TalsaRia {
	/// <summary>
	/// The radius of a region's rounded corners. 0, square corners, by default.
	/// </summary>
	public class CRoundRadius : CValueAttribute {
		public CRoundRadius(CDisplayAttributes ParentForm) : base(ParentForm, "RoundRadius", 0F) {
		}

		public float Radius {
			get{ return (float)Value; }
			set{ Value = value; }
		}
	}
}
