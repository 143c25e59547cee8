/*
 * Holds one property grid row: a display text, a height, an optional hosted WinForms control, an
 * optional C1 grid item and two CEndedEdit references. The four constructors differ only in which
 * of the optional control and grid item they accept. Whichever one is not passed is stored as
 * null, so code that reads Control must allow for null.
 */
using System;
using System.Windows.Forms;

namespace TalsaRia
{
	public class CSubItem
	{
		public String Value;
		/// <summary>
		/// Height is stored as given, with no range check.
		/// </summary>
		public int Height;
		public Control Control;
		private C1.Win.C1Command.C1PropertyGridItem p;
		private CEndedEdit m_PropertyNameEndedEdit;
		private CEndedEdit m_PropertyValueEndedEdit;

		public CSubItem(String Value, int Height, CEndedEdit PropertyNameEndedEdit, CEndedEdit PropertyValueEndedEdit)
		{
			this.Value = Value;
			this.Height = Height;
			this.Control = null;
			this.p = null;
			m_PropertyNameEndedEdit = PropertyNameEndedEdit;
			m_PropertyValueEndedEdit = PropertyValueEndedEdit;
		}

		public CSubItem(String Value, int Height, CEndedEdit PropertyNameEndedEdit, CEndedEdit PropertyValueEndedEdit, C1.Win.C1Command.C1PropertyGridItem P)
		{
			this.Value = Value;
			this.Height = Height;
			this.Control = null;
			this.p = P;
			m_PropertyNameEndedEdit = PropertyNameEndedEdit;
			m_PropertyValueEndedEdit = PropertyValueEndedEdit;
		}

		public CSubItem(String Value, int Height, Control Control, CEndedEdit PropertyNameEndedEdit, CEndedEdit PropertyValueEndedEdit)
		{
			this.Value = Value;
			this.Height = Height;
			this.Control = Control;
			this.p = null;
			m_PropertyNameEndedEdit = PropertyNameEndedEdit;
			m_PropertyValueEndedEdit = PropertyValueEndedEdit;
		}

		public CSubItem(String Value, int Height, Control Control, CEndedEdit PropertyNameEndedEdit, CEndedEdit PropertyValueEndedEdit, C1.Win.C1Command.C1PropertyGridItem P)
		{
			this.Value = Value;
			this.Height = Height;
			this.Control = Control;
			this.p = P;
			m_PropertyNameEndedEdit = PropertyNameEndedEdit;
			m_PropertyValueEndedEdit = PropertyValueEndedEdit;
		}
	}
}
