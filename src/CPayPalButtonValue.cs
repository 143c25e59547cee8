/*
 * Represents a payment-button form object holding a business email, a currency, an image value
 * name, a rotation and a horizontal justification. PayPalLink fills a template with URL-encoded
 * values, and OK reports whether the email and currency it needs are present. Persistence follows
 * the other form objects: LoadData reads the element it is given, and SaveData replaces the
 * object's child under Parent.
 */
namespace TalsaRia {


	using System;
	using PelviMexUtilities;

	public class CPayPalButtonValue : CFormObject {
		private CHorizontalJustification ms_HorizontalJustification;
		private CRotation ms_Rotation;
		private string ms_ImageValueName = "";
		private string ms_BusinessEmail = "";
		private PayPalCurrency ms_Currency;



#region Construction and Disposal

		public CPayPalButtonValue(
			CParentForm ParentForm, 
			PayPalCurrency CurrencyValue,
			string EmailAddress
			) : base(
			  ParentForm,
			  A.d.hl(15422)
			) 
		{
			ms_ImageValueName = "";
			ms_Rotation = new CRotation(ParentForm);
			ms_BusinessEmail = EmailAddress;
			ms_Currency = CurrencyValue;
			ms_HorizontalJustification = new CHorizontalJustification(ParentForm);
		}

#endregion
		public CHorizontalJustification HorizontalJustification { 
			get{ return ms_HorizontalJustification; }
		}

		/// <summary>
		/// Returns an empty string when no business email is set. Otherwise four tokens in a
		/// template string are replaced by the URL-encoded email, invoice ID, amount and currency
		/// code. The amount is formatted with the invariant culture, so 1234.5m becomes 1234.5 even
		/// where the local decimal separator is a comma.
		/// </summary>
		public string PayPalLink(string InvoiceID, decimal Amount) {
			if(ms_BusinessEmail == "") {
				return "";
			}
			
			string tResult = A.d.hl(16802);
			tResult = tResult.Replace( A.d.hl(17090), System.Web.HttpUtility.UrlEncode(ms_BusinessEmail));
			tResult = tResult.Replace( A.d.hl(17105), System.Web.HttpUtility.UrlEncode(InvoiceID));
			tResult = tResult.Replace( A.d.hl(17128), System.Web.HttpUtility.UrlEncode(Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			tResult = tResult.Replace( A.d.hl(17145), System.Web.HttpUtility.UrlEncode(ms_Currency.Code));
			
			return tResult;
		}

		public CRotation Rotation { 
			get{ return ms_Rotation; }
		}

		public static System.Drawing.Image PayPalButtonImage { 
			get{return Properties.Resources.paypal_pay_now ; }
		}  

		public string ImageValueName {
			get{ return ms_ImageValueName; }
			set{ ms_ImageValueName = value; }
		}

		public string BusinessEmail {
			get{ return ms_BusinessEmail; }
			set{ ms_BusinessEmail = value; }
		}

		public PayPalCurrency Currency {
			get{ return ms_Currency; }
			set{ ms_Currency = value; }
		}


		public bool OK {
			get{
				// True only when the email differs from the empty string and Currency is not null.
				return ms_BusinessEmail != "" && Currency != null;
			}
		}

		#region Implement Base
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
				ms_ImageValueName = tSubElement.GetElement(A.d.hl(16773),"");
				ms_BusinessEmail = tSubElement.GetElement(A.d.hl(17166),"");

				ms_HorizontalJustification.LoadData(tSubElement);
				// A new currency object is created on every load before it reads its own data. It
				// replaces whatever the constructor or setter supplied.
				ms_Currency = new PayPalCurrency("","");
				ms_Currency.LoadData(tSubElement);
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
				CSimpleXmlElement tElement1 = tSubElement.AddChildElement(A.d.hl(16773),ms_ImageValueName);
				CSimpleXmlElement tElement2 = tSubElement.AddChildElement(A.d.hl(17166),ms_BusinessEmail);
				ms_Rotation.SaveData(tSubElement);
				ms_HorizontalJustification.SaveData(tSubElement);
				ms_Currency.SaveData(tSubElement);
			}
		}
		#endregion
	}
}
