namespace TalsaRia {
	using System.ComponentModel;
	using PelviMexUtilities;

	/// <summary>
	/// An attribute holding one value, saved as the text of its own element in the invariant
	/// form of the value's TypeConverter. Reset puts back the value given to the constructor.
	/// </summary>
	public class CValueAttribute : CAttributeBase {
		private object ms_Default;
		private object ms_Value;

		public CValueAttribute(CDisplayAttributes ParentForm, string ElementName, object Default) : base(ParentForm, ElementName) {
			ms_Default = Default;
			ms_Value = Default;
		}

		public object Value {
			get{ return ms_Value; }
			set{ ms_Value = value; }
		}

		public override void Reset() {
			ms_Value = ms_Default;
		}

		public override void LoadData(CSimpleXmlElement Parent) {
			Reset();
			if(Parent != null){
				string tText = Parent.GetElement(this.ElementName, null);
				if(tText != null){
					ms_Value = Converter.ConvertFromInvariantString(tText);
				}
			}
		}

		public override void SaveData(CSimpleXmlElement Parent) {
			if(Parent != null){
				DeleteOwnElement(Parent);
				Parent.AddChildElement(this.ElementName, Converter.ConvertToInvariantString(ms_Value));
			}
		}

		private TypeConverter Converter {
			get{ return TypeDescriptor.GetConverter(ms_Default.GetType()); }
		}
	}
}
