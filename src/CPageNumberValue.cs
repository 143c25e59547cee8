/*
 * Represents a page-number form object carrying horizontal justification, a font and a text value
 * name. LoadData reads from the element it is given. SaveData replaces the object's child under
 * Parent, then writes the base data, the justification, the font and the name in the same order
 * LoadData reads them.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CPageNumberValue : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CFont ms_Font;
		private string ms_TextValueName = "";

#region Construction and Disposal

		public CPageNumberValue(
			CParentForm ParentForm,
			float FontSizeOverDefault,
			string TextValueName
			) : base(
			  ParentForm, 
			  A.d.hl(16723)
			) {
			ms_HorizontalJustification = new CHorizontalJustification(ParentForm);
			ms_Font = new CFont(
				ParentForm,
				FontSizeOverDefault
				);
			ms_TextValueName = TextValueName;
		}

#endregion
		public CHorizontalJustification HorizontalJustification { 
			get{ return ms_HorizontalJustification; }
		}

		public CFont Font { 
			get{ return ms_Font; }
		}

		public string TextValueName {
			get{ return ms_TextValueName; }
			set{ ms_TextValueName = value; }
		}


		#region Implement Base
		/// <summary>
		/// Reset does not clear TextValueName, but LoadData overwrites it whenever Parent is not
		/// null.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ms_HorizontalJustification.Reset(); 
			ms_Font.Reset();
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 

			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent;
				base.LoadData(tSubElement);
				ms_HorizontalJustification.LoadData(tSubElement);
				ms_Font.LoadData(tSubElement);
				ms_TextValueName = tSubElement.GetElement(A.d.hl(16696),"");
			}
		}

		public override void SaveData(CSimpleXmlElement Parent) {
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);

				if(tSubElement != null){
					Parent.DeleteElement(tSubElement);
				}

				tSubElement = Parent.AddChildElement(this.ElementName);
				
				base.SaveData(tSubElement);
				ms_HorizontalJustification.SaveData(tSubElement);
				ms_Font.SaveData(tSubElement);

				// The name child written here is read back in LoadData under the same key.
				// CTextValue passes that same key for its name too.
				CSimpleXmlElement tElement = tSubElement.AddChildElement(A.d.hl(16696),ms_TextValueName);
			}
		}
		#endregion
	}
}
