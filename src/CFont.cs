namespace TalsaRia {
	using System.Drawing;

	/// <summary>
	/// The font of a text element: family name, size in points and style.
	/// </summary>
	public class CFont : CAttributeGroup {
		public const string DEFAULT_FONT_NAME = "Arial";
		public const float DEFAULT_FONT_SIZE = 10F;

		private CValueAttribute ms_FontName;
		private CValueAttribute ms_FontSize;
		private CValueAttribute ms_FontStyle;

		/// <summary>
		/// FontSizeOverDefault is the size when above 0, else the default size; Reset puts it
		/// back.
		/// </summary>
		public CFont(CDisplayAttributes ParentForm, float FontSizeOverDefault) : base(ParentForm, "Font") {
			ms_FontName = new CValueAttribute(ParentForm, "Name", DEFAULT_FONT_NAME);
			ms_FontSize = new CValueAttribute(ParentForm, "Size", FontSizeOverDefault > 0 ? FontSizeOverDefault : DEFAULT_FONT_SIZE);
			ms_FontStyle = new CValueAttribute(ParentForm, "Style", FontStyle.Regular);
			SetParts(ms_FontName, ms_FontSize, ms_FontStyle);
		}

		public string FontName {
			get{ return (string)ms_FontName.Value; }
			set{ ms_FontName.Value = value; }
		}

		public float FontSize {
			get{ return (float)ms_FontSize.Value; }
			set{ ms_FontSize.Value = value; }
		}

		public FontStyle FontStyle {
			get{ return (FontStyle)ms_FontStyle.Value; }
			set{ ms_FontStyle.Value = value; }
		}
	}
}
