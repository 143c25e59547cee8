/*
 * Represents a text label form object: fixed text plus horizontal and vertical justification, a
 * font and a rotation. Reset, LoadData and SaveData first delegate to the base form object and
 * then to each attribute in the same order. The text itself is stored as one extra child element.
 */
namespace TalsaRia {
	using PelviMexUtilities;

	public class CLabel : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CVerticalJustification ms_VerticalJustification;
		private CFont ms_Font;
		private string ms_Text = "";
		private CRotation ms_Rotation;

#region Construction and Disposal

		public CLabel(
			CParentForm ParentForm,
			float FontSizeOverDefault,
			string Text
			) : base(
			        ParentForm, 
			        A.d.hl(6098)
			  ) {
			ms_HorizontalJustification = new CHorizontalJustification(ParentForm);
			ms_VerticalJustification = new CVerticalJustification(ParentForm);
			ms_Font = new CFont(
				ParentForm,
				FontSizeOverDefault
				);
			ms_Rotation = new CRotation(ParentForm);
			ms_Text = Text;
		}

#endregion
		public CHorizontalJustification HorizontalJustification { 
			get{ return ms_HorizontalJustification; }
		}

		public CVerticalJustification VerticalJustification { 
			get{ return ms_VerticalJustification; }
		}
		public CRotation Rotation { 
			get{ return ms_Rotation; }
		}
		public CFont Font { 
			get{ return ms_Font; }
		}

		public string Text {
			get{ return ms_Text; }
			set{ ms_Text = value; }
		}

		#region Implement Base
		/// <summary>
		/// Reset leaves Text untouched. Only LoadData replaces it, falling back to the empty
		/// default passed to GetElement.
		/// </summary>
		public override void Reset() {
			base.Reset();
			ms_HorizontalJustification.Reset(); ms_VerticalJustification.Reset(); ms_Font.Reset();
			ms_Rotation.Reset();
		}

		/// <summary>
		/// Parent must be the label's own element, because it is not searched for a child.
		/// SaveData, unlike this method, writes a new child named ElementName under Parent.
		/// </summary>
		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent;
				base.LoadData(tSubElement);
				ms_HorizontalJustification.LoadData(tSubElement);
				ms_VerticalJustification.LoadData(tSubElement);
				ms_Font.LoadData(tSubElement);
				ms_Rotation.LoadData(tSubElement);
				ms_Text = tSubElement.GetElement(A.d.hl(1323),"");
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
				// The text child is written last here and read last in LoadData, and its key must
				// stay the same in both.
				CSimpleXmlElement tElement = tSubElement.AddChildElement(A.d.hl(1323),ms_Text);
			}
		}
		#endregion
	}
}
