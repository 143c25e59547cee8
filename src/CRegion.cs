/*
 * Describes the rectangular area a form object occupies: a position, a width and height, and a
 * border-and-fill style. Position is kept in a separate CPosition attribute and exposed as a
 * PointF, and Rectangle combines it with the size. The visibility test is delegated entirely to
 * the border style.
 */
namespace TalsaRia {
using System.Drawing;
using PelviMexUtilities;

	public class CRegion : CAttributeBase {
		
		private CBorderAndFillStyle ms_BorderStyle;
		private CPosition ms_Position;
		private float ms_Width = 100F;
		private float ms_Height = 100F;

#region Construction and Disposal

		public CRegion(CParentForm ParentForm) : base(ParentForm, A.d.hl(16683)){
			ms_BorderStyle = new CBorderAndFillStyle(ParentForm);
			ms_Position = new CPosition(ParentForm);
		}

#endregion
        public bool WillBeSeen
        {
            get{return ms_BorderStyle.WillBeSeen;}
        }
		public CBorderAndFillStyle BorderStyle {
			get{ return ms_BorderStyle; }
		}
		public float Width { 
			get{ return ms_Width; } 
			set{ ms_Width = value; } 
		}
		public float Height { 
			get{ return ms_Height; } 
			set{ ms_Height = value; } 
		}

		public PointF Position { 
			get{ return ms_Position.Position; } 
			set{ ms_Position.Position = value; }
		}
        
		/// <summary>
		/// Builds the bounds from Position and the size. For Position (10, 20), Width 100 and
		/// Height 50, the result is RectangleF(10, 20, 100, 50).
		/// </summary>
		public RectangleF Rectangle { 
			get{ 
				PointF tCorner = this.Position;
				return new RectangleF(
					tCorner.X,this.Position.Y,
					this.Width,
					this.Height
					);
			} 
		}


		#region Implement Base
		/// <summary>
		/// Width and Height are not reset here, so they keep their values until LoadData reads new
		/// ones.
		/// </summary>
		public override void Reset() {
			ms_BorderStyle.Reset();
			ms_Position.Reset();
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 
			if(Parent != null){
				// If Parent has no child with this element name, nothing is read: the style and
				// position stay as Reset left them, and the size keeps its previous values.
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);
				if(tSubElement != null){
					ms_BorderStyle.LoadData(tSubElement);
					ms_Position.LoadData(tSubElement);
					// The fallback of 100 matches the field initialisers.
					ms_Width = (float)tSubElement.GetElementAsDouble(A.d.hl(15029),100);
					ms_Height = (float)tSubElement.GetElementAsDouble(A.d.hl(15463),100);
				}
			}
		}

		public override void SaveData(CSimpleXmlElement Parent) {
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);

				if(tSubElement != null){
					Parent.DeleteElement(tSubElement);
				}
				tSubElement = Parent.AddChildElement(this.ElementName);
				ms_BorderStyle.SaveData(tSubElement);
				ms_Position.SaveData(tSubElement);
				tSubElement.AddChildElement(
					A.d.hl(15029),
					CNumericGlobalization.DoubleToBritishString((double)ms_Width)
					);
				CSimpleXmlElement tElement = 
					tSubElement.AddChildElement(
					A.d.hl(15463),
					CNumericGlobalization.DoubleToBritishString((double)ms_Height)
					);
			}
		}
		#endregion
	}
}
