/*
 * Describes a vertical line form object that turns off its region's border sides and makes its
 * fill transparent, both at construction and again after every Reset.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CVerticalLine : CFormObject {

#region Construction and Disposal

		public CVerticalLine(CParentForm ParentForm) : base(ParentForm, A.d.hl(15221)) {
			Region.BorderStyle.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.None;
			Region.BorderStyle.FillColor.Color = System.Drawing.Color.Transparent;
		}

#endregion
		/// <summary>
		/// With these two settings, Region.WillBeSeen returns false unless the fill uses the form
		/// scheme.
		/// </summary>
		public override void Reset() {
			base.Reset(); 

			Region.BorderStyle.BorderSides.Sides = CAttributeBase.T_BORDER_SIDES.None;
			Region.BorderStyle.FillColor.Color = System.Drawing.Color.Transparent;
		}

		#region Implement Base
		/// <summary>
		/// Parent must already be this object's element, because it is passed straight to the base.
		/// </summary>
		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent;
				base.LoadData(tSubElement);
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
			}
		}
		#endregion
	}
}
