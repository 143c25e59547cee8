namespace TalsaRia {
	/// <summary>
	/// The currency of a payment button: its code and name. Reset puts back the values given to
	/// the constructor.
	/// </summary>
	public class PayPalCurrency : CAttributeGroup {
		private CValueAttribute ms_Code;
		private CValueAttribute ms_Name;

		public PayPalCurrency(string Code, string Name) : base(null, "Currency") {
			ms_Code = new CValueAttribute(null, "Code", Code);
			ms_Name = new CValueAttribute(null, "Name", Name);
			SetParts(ms_Code, ms_Name);
		}

		public string Code {
			get{ return (string)ms_Code.Value; }
		}

		public string Name {
			get{ return (string)ms_Name.Value; }
		}
	}
}
