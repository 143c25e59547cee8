/*
 * Groups seven border and fill attributes of a form region into one unit that resets, loads and
 * saves them together under a single child element. Each attribute object is created once per
 * instance from the parent form. Reset, LoadData and SaveData pass the call on to all seven in the
 * same fixed order. WillBeSeen combines the fill, border-side and line-colour settings to decide
 * whether anything of the style would show.
 */
namespace TalsaRia {
using PelviMexUtilities;
using System.Drawing;

public class CBorderAndFillStyle : CAttributeBase {
		private CLineStyle ms_LineStyle;
		private CRoundRadius ms_RoundRadius;
		private CBorderSide ms_BorderSides;
		private CTopBottom ms_TopBottom;
		private CRoundBorderSide ms_RoundBorderSide;
		private CFillColor ms_FillColor;
		private CFillOrientation ms_FillOrientation;

#region Construction and Disposal
		/// <summary>
		/// Every attribute object is built here, so no property returns null unless a caller
		/// assigns null through one of the setters.
		/// </summary>
		public CBorderAndFillStyle(CParentForm ParentForm) : base(ParentForm, A.d.hl(16660)) {
			ms_RoundRadius = new CRoundRadius(ParentForm);
			ms_LineStyle = new CLineStyle(ParentForm);
			ms_BorderSides = new CBorderSide(ParentForm);
			ms_RoundBorderSide = new CRoundBorderSide(ParentForm);
			ms_FillColor = new CFillColor(ParentForm);
			ms_TopBottom = new CTopBottom(ParentForm);
			ms_FillOrientation = new CFillOrientation(ParentForm);
		}

#endregion
        /// <summary>
        /// Returns false only when the fill is not taken from the form scheme, the fill colour is
        /// Transparent or White, and either no border sides are set or the line colour is White or
        /// Transparent. For example, fill White with sides None gives false, and fill White with
        /// some sides and a Black line gives true. A Red fill gives true whatever the border
        /// settings are.
        /// </summary>
        public bool WillBeSeen
        {
            get{
                if(!ms_FillColor.UseFormScheme)
                {
                    if(
                        ms_FillColor.Color == Color.Transparent ||
                        ms_FillColor.Color == Color.White 
                        )
                    {
                        if(ms_BorderSides.Sides != CAttributeBase.T_BORDER_SIDES.None)
                        {
                            if(
                                ms_LineStyle.LineColor.Color != Color.White &&
                                ms_LineStyle.LineColor.Color != Color.Transparent
                                )
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
		
		public CLineStyle LineStyle {
			get{ return ms_LineStyle; }
		}

		public CRoundRadius RoundRadius { 
			get{ return ms_RoundRadius; } 
			set{ ms_RoundRadius = value; } 
		}

		public CRoundBorderSide RoundBorderSide { 
			get{ return ms_RoundBorderSide; } 
			set{ ms_RoundBorderSide = value; } 
		}
		
		public CFillOrientation FillOrientation { 
			get{ return ms_FillOrientation; } 
			set{ ms_FillOrientation = value; } 
		}
		
		public CFillColor FillColor { 
			get{ return ms_FillColor; } 
			set{ ms_FillColor = value; } 
		}

		public CBorderSide BorderSides { 
			get{ return ms_BorderSides; } 
			set{ ms_BorderSides = value; } 
		}

		public CTopBottom TopBottom { 
			get{ return ms_TopBottom; } 
			set{ ms_TopBottom = value; } 
		}

		#region Implement Base
		public override void Reset() {
			ms_RoundRadius.Reset();
			ms_LineStyle.Reset();
			ms_BorderSides.Reset();
			ms_FillColor.Reset();
			ms_RoundBorderSide.Reset();
			ms_FillOrientation.Reset(); 
			ms_TopBottom.Reset();
		}

		/// <summary>
		/// Resets first, so a null Parent leaves every attribute at its defaults. The sub-element
		/// found by name is handed to each attribute as it is, even when the lookup returns null.
		/// </summary>
		public override void LoadData(CSimpleXmlElement Parent) {
			Reset(); 
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);

				ms_RoundRadius.LoadData(tSubElement);
				ms_LineStyle.LoadData(tSubElement);
				ms_BorderSides.LoadData(tSubElement);
				ms_FillColor.LoadData(tSubElement);
				ms_RoundBorderSide.LoadData(tSubElement);
				ms_FillOrientation.LoadData(tSubElement);
				ms_TopBottom.LoadData(tSubElement);
			}
		}

		/// <summary>
		/// Any existing child with this element name is removed and a fresh one is added, so
		/// repeated saves replace the stored style instead of adding another copy. The attributes
		/// write into the new child in the same order in which LoadData reads them.
		/// </summary>
		public override void SaveData(CSimpleXmlElement Parent) {
			if(Parent != null){
				CSimpleXmlElement tSubElement = Parent.GetSimpleXmlElement(this.ElementName);

				if(tSubElement != null){
					Parent.DeleteElement(tSubElement);
				}

				tSubElement = Parent.AddChildElement(this.ElementName);
				
				ms_RoundRadius.SaveData(tSubElement);
				ms_LineStyle.SaveData(tSubElement);
				ms_BorderSides.SaveData(tSubElement);
				ms_FillColor.SaveData(tSubElement);
				ms_RoundBorderSide.SaveData(tSubElement);
				ms_FillOrientation.SaveData(tSubElement);
				ms_TopBottom.SaveData(tSubElement);
			}
		}
		#endregion
	}
}
