namespace TalsaRia {
	using System;

	/// <summary>
	/// The corners of a region that are rounded when the region has a radius. All by default.
	/// </summary>
	public class CRoundBorderSide : CValueAttribute {
		[Flags]
		public enum T_ROUND_BORDER {
			None = 0,
			TopLeft = 1,
			TopRight = 2,
			BottomLeft = 4,
			BottomRight = 8,
			All = TopLeft | TopRight | BottomLeft | BottomRight,
		};

		public CRoundBorderSide(CDisplayAttributes ParentForm) : base(ParentForm, "RoundBorderSide", T_ROUND_BORDER.All) {
		}

		public T_ROUND_BORDER RoundBorder {
			get{ return (T_ROUND_BORDER)Value; }
			set{ Value = value; }
		}
	}
}
