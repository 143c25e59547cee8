namespace TalsaRia {
	/// <summary>
	/// Rotation of an element's content. None by default.
	/// </summary>
	public class CRotation : CValueAttribute {
		public enum T_ROTATION {
			NO_ROTATION,
			ROTATE_90,
			ROTATE_180,
			ROTATE_270,
		};

		public CRotation(CDisplayAttributes ParentForm) : base(ParentForm, "Rotation", T_ROTATION.NO_ROTATION) {
		}

		public T_ROTATION Rotation {
			get{ return (T_ROTATION)Value; }
			set{ Value = value; }
		}
	}
}
