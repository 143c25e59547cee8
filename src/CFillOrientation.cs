namespace TalsaRia {
	/// <summary>
	/// The angle of the fill's direction, in degrees.
	/// </summary>
	public class CFillOrientation : CValueAttribute {
		public CFillOrientation(CDisplayAttributes ParentForm) : base(ParentForm, "FillOrientation", 0F) {
		}

		public float Angle {
			get{ return (float)Value; }
			set{ Value = value; }
		}
	}
}
