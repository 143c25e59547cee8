/*
 * Represents a picture form object with an image value name, a rotation and a horizontal
 * justification. LoadData reads the element it is given directly, and SaveData replaces the
 * object's child under Parent. Both handle the name under a different key from the one CImageValue
 * uses.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CPictureValue : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CRotation ms_Rotation;
		private string ms_ImageValueName = "";

#region Construction and Disposal

		public CPictureValue(
			CParentForm ParentForm,
			string ImageValueName
			) : base(
			  ParentForm, 
			  A.d.hl(15376)
			  ) 
		{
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

		#region Implement Base
		/// <summary>
		/// Reset leaves ImageValueName unchanged, and LoadData overwrites it whenever Parent is not
		/// null.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ms_Rotation.Reset();
			ms_HorizontalJustification.Reset();
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 

			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent;
				base.LoadData(tSubElement);
				ms_Rotation.LoadData(tSubElement);
				ms_ImageValueName = tSubElement.GetElement(A.d.hl(17193),"");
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
				// LoadData looks up the name child by key, so where it sits among the written
				// children does not matter there.
				CSimpleXmlElement tElement4 = tSubElement.AddChildElement(A.d.hl(17193),ms_ImageValueName);
				ms_Rotation.SaveData(tSubElement);
				ms_HorizontalJustification.SaveData(tSubElement);
			}
		}
		#endregion
	}
}
