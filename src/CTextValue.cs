/*
 * Represents a text value form object: a text value name and a label, with horizontal and vertical
 * justification, a font and a rotation. Reset, LoadData and SaveData delegate to the base form
 * object first and then to each attribute. The name and label are stored as two extra child
 * elements.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CTextValue : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CVerticalJustification ms_VerticalJustification;
		private CFont ms_Font;
		private string ms_TextValueName = "";
		private string ms_Label = "";
		private CRotation ms_Rotation;


#region Construction and Disposal

		/// <summary>
		/// The label always starts empty, and only the setter or LoadData gives it a value.
		/// </summary>
		public CTextValue(
			CParentForm ParentForm,
			float FontSizeOverDefault,
			string TextValueName
			) : base(
			  ParentForm, 
			  A.d.hl(15275)
			) {
			ms_HorizontalJustification = new CHorizontalJustification(ParentForm);
			ms_VerticalJustification = new CVerticalJustification(ParentForm);
			ms_Font = new CFont(
				ParentForm,
				FontSizeOverDefault
				);
			ms_Rotation = new CRotation(ParentForm);
			ms_TextValueName = TextValueName;
			ms_Label = "";
		}

#endregion

		public CRotation Rotation { 
			get{ return ms_Rotation; }
		}
		public CHorizontalJustification HorizontalJustification { 
			get{ return ms_HorizontalJustification; }
		}

		public CVerticalJustification VerticalJustification { 
			get{ return ms_VerticalJustification; }
		}
		public CFont Font { 
			get{ return ms_Font; }
		}

		public string TextValueName {
			get{ return ms_TextValueName; }
			set{ ms_TextValueName = value; }
		}
		public string Label {
			get{ return ms_Label; }
			set{ ms_Label = value; }
		}

		#region Implement Base
		/// <summary>
		/// Reset clears Label but not TextValueName, which LoadData overwrites anyway whenever
		/// Parent is not null.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ms_HorizontalJustification.Reset(); ms_VerticalJustification.Reset(); ms_Font.Reset();ms_Rotation.Reset();
			ms_Label = "";
		}

		/// <summary>
		/// Parent is taken as this object's own element and is not searched for a child. SaveData,
		/// by contrast, creates a new child named ElementName under Parent.
		/// </summary>
		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 
			if(Parent != null)
			{
				CSimpleXmlElement tSubElement = Parent;
				
				base.LoadData(tSubElement);
				ms_HorizontalJustification.LoadData(tSubElement);
				ms_VerticalJustification.LoadData(tSubElement);
				ms_Font.LoadData(tSubElement);
				ms_Rotation.LoadData(tSubElement);
				this.ms_TextValueName = tSubElement.GetElement(A.d.hl(16696),"");
				this.ms_Label = tSubElement.GetElement(A.d.hl(6098),"");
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
				ms_VerticalJustification.SaveData(tSubElement);
				ms_Font.SaveData(tSubElement);
				ms_Rotation.SaveData(tSubElement);
				// The name uses the same key as CPageNumberValue, and the label uses the key
				// CLabel passes to its base constructor. LoadData reads both back under these same
				// keys.
				CSimpleXmlElement tElement1 = tSubElement.AddChildElement(A.d.hl(16696),this.ms_TextValueName);
				CSimpleXmlElement tElement2 = tSubElement.AddChildElement(A.d.hl(6098),this.ms_Label);
			}
		}
		#endregion
	}
}
