namespace TalsaRia {
	using System.Drawing;

	/// <summary>
	/// The fill of a region: its colour, white by default, or the form's colour scheme when
	/// UseFormScheme is set.
	/// </summary>
	public class CFillColor : CAttributeGroup {
		private CValueAttribute ms_Color;
		private CValueAttribute ms_UseFormScheme;

		public CFillColor(CDisplayAttributes ParentForm) : base(ParentForm, "FillColor") {
			ms_Color = new CValueAttribute(ParentForm, "Color", Color.White);
			ms_UseFormScheme = new CValueAttribute(ParentForm, "UseFormScheme", false);
			SetParts(ms_Color, ms_UseFormScheme);
		}

		public Color Color {
			get{ return (Color)ms_Color.Value; }
			set{ ms_Color.Value = value; }
		}

		public bool UseFormScheme {
			get{ return (bool)ms_UseFormScheme.Value; }
			set{ ms_UseFormScheme.Value = value; }
		}
	}
}
