namespace TalsaRia {
	using PelviMexUtilities;

	/// <summary>
	/// Base of the template elements. Each element passes its own XML element to LoadData and
	/// SaveData here, which keep the element's region in it.
	/// </summary>
	public abstract class CFormObject : CAttributeBase {
		private CRegion ms_Region;

		public CFormObject(CParentForm ParentForm, string ElementName) : base(ParentForm, ElementName) {
			ms_Region = new CRegion(ParentForm);
		}

		public CRegion Region {
			get{ return ms_Region; }
		}

		public override void Reset() {
			ms_Region.Reset();
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			ms_Region.LoadData(Parent);
		}

		public override void SaveData(CSimpleXmlElement Parent) {
			ms_Region.SaveData(Parent);
		}
	}
}
