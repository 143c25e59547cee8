namespace TalsaRia {
	using PelviMexUtilities;

	/// <summary>
	/// An attribute made of other attributes, saved together under its own element.
	/// </summary>
	public abstract class CAttributeGroup : CAttributeBase {
		private CAttributeBase[] ms_Parts = new CAttributeBase[0];

		public CAttributeGroup(CDisplayAttributes ParentForm, string ElementName) : base(ParentForm, ElementName) {
		}

		protected void SetParts(params CAttributeBase[] Parts) {
			ms_Parts = Parts;
		}

		public override void Reset() {
			foreach(CAttributeBase tPart in ms_Parts){
				tPart.Reset();
			}
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset();
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);
				foreach(CAttributeBase tPart in ms_Parts){
					tPart.LoadData(tSubElement);
				}
			}
		}

		public override void SaveData(CSimpleXmlElement Parent) {
			if(Parent != null){
				DeleteOwnElement(Parent);
				CSimpleXmlElement tSubElement = Parent.AddChildElement(this.ElementName);
				foreach(CAttributeBase tPart in ms_Parts){
					tPart.SaveData(tSubElement);
				}
			}
		}
	}
}
