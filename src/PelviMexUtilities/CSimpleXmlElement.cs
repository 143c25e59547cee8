namespace PelviMexUtilities {
	using System;
	using System.Xml;

	/// <summary>
	/// Wraps one XmlElement with the child-element operations the templates use. The caller
	/// owns the XmlDocument and saves or loads it itself.
	/// </summary>
	public class CSimpleXmlElement {
		private XmlElement ms_Element;

		public CSimpleXmlElement(XmlElement Element) {
			ms_Element = Element;
		}

		/// <summary>
		/// The first child element of that name, or null.
		/// </summary>
		public CSimpleXmlElement GetSimpleXmlElement(string Name) {
			XmlElement tChild = ms_Element[Name];
			return tChild == null ? null : new CSimpleXmlElement(tChild);
		}

		public CSimpleXmlElement AddChildElement(string Name) {
			XmlElement tChild = ms_Element.OwnerDocument.CreateElement(Name);
			ms_Element.AppendChild(tChild);
			return new CSimpleXmlElement(tChild);
		}

		public CSimpleXmlElement AddChildElement(string Name, string Value) {
			CSimpleXmlElement tChild = AddChildElement(Name);
			tChild.ms_Element.InnerText = Value;
			return tChild;
		}

		public void DeleteElement(CSimpleXmlElement Child) {
			ms_Element.RemoveChild(Child.ms_Element);
		}

		/// <summary>
		/// The text of the first child of that name, or Default when there is none.
		/// </summary>
		public string GetElement(string Name, string Default) {
			XmlElement tChild = ms_Element[Name];
			return tChild == null ? Default : tChild.InnerText;
		}

		/// <summary>
		/// The child's text read as a British number, or Default when the child is missing or
		/// its text is not a number.
		/// </summary>
		public double GetElementAsDouble(string Name, double Default) {
			string tText = GetElement(Name, null);
			if(tText == null) {
				return Default;
			}
			try {
				return CNumericGlobalization.BritishStringToDouble(tText);
			}
			catch(FormatException) {
				return Default;
			}
		}
	}
}
