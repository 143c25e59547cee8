/*
 * Holds an image form object's hyperlink, image value name, rotation and horizontal justification
 * on top of the common form-object data. LoadData reads from the element it is given. SaveData
 * replaces the object's child element under Parent, then writes the base data, the two text
 * children, the rotation and the justification.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CImageValue : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CRotation ms_Rotation;
		private string ms_ImageValueName = "";
		private string ms_Hyperlink;

#region Construction and Disposal

		public CImageValue(
			CParentForm ParentForm,
			string ImageValueName
			) : base(
			  ParentForm, 
			  A.d.hl(15355)
			 ) 
		{
			Hyperlink = "";
			ms_ImageValueName = ImageValueName;
 			ms_Rotation = new CRotation(ParentForm);
			ms_HorizontalJustification = new CHorizontalJustification(ParentForm);
		}

#endregion
		public CHorizontalJustification HorizontalJustification { 
			get{ return ms_HorizontalJustification; }
		}
		public CRotation Rotation { 
			get{ return ms_Rotation; }
		}

		public string ImageValueName {
			get{ return ms_ImageValueName; }
			set{ ms_ImageValueName = value; }
		}
		public string Hyperlink {
			get{ return ms_Hyperlink; }
			set{ ms_Hyperlink = value; }
		}

		#region Implement Base
		/// <summary>
		/// Reset clears Hyperlink but leaves ImageValueName as it was. LoadData then overwrites
		/// both, passing an empty string as the fallback to GetElement.
		/// </summary>
		public override void Reset() {
			base.Reset();
			Hyperlink = "";
			ms_Rotation.Reset();
			ms_HorizontalJustification.Reset();
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 

			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent;
				base.LoadData(tSubElement);
				ms_Rotation.LoadData(tSubElement);
				// These two child keys must match the ones SaveData writes, or the values will not
				// round-trip.
				Hyperlink = tSubElement.GetElement(A.d.hl(16754),"");
				ms_ImageValueName = tSubElement.GetElement(A.d.hl(16773),"");
				ms_HorizontalJustification.LoadData(tSubElement);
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
				CSimpleXmlElement tElement1 = tSubElement.AddChildElement(A.d.hl(16754),Hyperlink);
				CSimpleXmlElement tElement2 = tSubElement.AddChildElement(A.d.hl(16773),ms_ImageValueName); 
				ms_Rotation.SaveData(tSubElement);
				ms_HorizontalJustification.SaveData(tSubElement);
			}
		}
		#endregion
	}
}
