/*
 * Describes one column of a template: its data name, in-use flag, width, own heading and fallback
 * heading. LoadData and SaveData read and write these as child elements of a CSimpleXmlElement
 * under the same element names. Cell justification is not stored but looked up on each read from a
 * static table keyed by DataName, so changing DataName changes it, while headings are always
 * centred. Widths go through British-format number strings in both directions, so a saved width
 * reads back as the same value.
 */
using System;
using System.Windows.Forms;
using PelviMexUtilities;

namespace TalsaRia
{
    /// <summary>
    /// A data column of a template, with its heading, width and default justification.
    /// </summary>
    public class CDataColumn
    {
        /// <summary>
        /// False until LoadData finds the in-use element equal to SX_YES; any other stored text, or
        /// a missing element, also yields false.
        /// </summary>
        private bool mInUse = false;
        /// <summary>
        /// Starts at 1.0 and keeps its previous value when LoadData fails to convert a stored
        /// width.
        /// </summary>
        private float mWidth = 1.0F;
        private string mDataName = "";
        /// <summary>
        /// Empty means no custom heading, in which case ActualHeading shows mDefaultHeading
        /// instead.
        /// </summary>
        private string mHeading = "";
        private string mDefaultHeading = "";

        /// <summary>
        /// Pairs a column data name with the justification its cells get by default; used only to
        /// build JustificationDefault.
        /// </summary>
        struct T_DEFAULT_RECORD
        {
            private string mDataName;
            private CAttributeBase.T_HORIZONTAL_JUSTIFICATION mJustification;
            public T_DEFAULT_RECORD(string DataName, CAttributeBase.T_HORIZONTAL_JUSTIFICATION Justification)
            {
                mDataName = DataName;
                mJustification = Justification;
            }

            public string DataName
            {
                get { return mDataName; }
                set { mDataName = value; }
            }
            public CAttributeBase.T_HORIZONTAL_JUSTIFICATION Justification
            {
                get { return mJustification; }
                set { mJustification = value; }
            }
        }

        /// <summary>
        /// Searched front to back by DefaultJustification, so if a name appeared twice the earlier
        /// entry would win. Text columns are Left; quantity, unit, each, total, amount, balance and
        /// tax columns are Right; the ageing buckets and amount due are Centre. Any data name not
        /// listed falls through to Right.
        /// </summary>
        static T_DEFAULT_RECORD[] JustificationDefault =
            {
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_ITEMCODE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_DESCRIPTION,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_INVOICE_ADDRESS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_DELIVERY_ADDRESS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_SALES_PERSON,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_QUANTITY,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_UNIT,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_EACH,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_TOTAL,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_TYPE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_INFO,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_KIND,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_NUMBER,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_ORDER,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_DATE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_DATE_DUE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Left),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_AMOUNT,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_BALANCE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_CURRENT,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_1_30_DAYS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_31_60_DAYS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_61_90_DAYS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_OVER_90_DAYS,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_AMOUNT_DUE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_TAX_RATE,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
                new T_DEFAULT_RECORD(
                    Comm.strings.STD_COLUMN_TAX,
                    CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right),
            };

        /// <summary>
        /// Returns the justification of the first table entry whose DataName matches Name, for
        /// example STD_COLUMN_DESCRIPTION gives Left and STD_COLUMN_CURRENT gives Centre.
        /// </summary>
        private static CAttributeBase.T_HORIZONTAL_JUSTIFICATION DefaultJustification
            (string Name)
        {
            // Right is the fallback for unknown names, including the empty DataName of a new or
            // unloaded column.
            CAttributeBase.T_HORIZONTAL_JUSTIFICATION RetValue = 
                CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Right;
            foreach (T_DEFAULT_RECORD Default in JustificationDefault)
            {
                // string.Equals compares ordinally and case-sensitively, so a name differing only
                // in case does not match and gets Right.
                if (Name.Equals(Default.DataName))
                {
                    RetValue = Default.Justification;
                    break;
                }
            }
            return RetValue;
        }

        public CDataColumn() 
        {
        }

        /// <summary>
        /// Read-only and recomputed from DataName on every access; there is no way to store a
        /// different justification per column.
        /// </summary>
        public CAttributeBase.T_HORIZONTAL_JUSTIFICATION Justification 
        {
            get { return DefaultJustification(DataName); }
        }
        /// <summary>
        /// Column headings are centred whatever the cell justification is.
        /// </summary>
        public CAttributeBase.T_HORIZONTAL_JUSTIFICATION HeaderJustification
        {
            get { return CAttributeBase.T_HORIZONTAL_JUSTIFICATION.Centre; }
        }

        public float Width
        {
            get { return mWidth;}
            set { mWidth = value; }
        }

        public string DataName
        {
            get { return mDataName;}
            set { mDataName = value; }
        }
        public bool InUse
        {
            get { return mInUse; }
            set { mInUse = value; }
        }
        public string Heading 
        {
            get { return mHeading;}
            set { mHeading = value; }
        }
        /// <summary>
        /// Heading wins when it is non-empty; otherwise DefaultHeading, which may itself be empty.
        /// </summary>
        public string ActualHeading
        {
            get { return (Heading == "") ? DefaultHeading : Heading; }
        }
        public string DefaultHeading
        {
            get { return mDefaultHeading; }
            set { mDefaultHeading = value; }
        }

        /// <summary>
        /// A null Parent leaves every field unchanged. Each missing element reads as the empty
        /// string, so DataName and both headings become empty and InUse false.
        /// </summary>
        public void LoadData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                mDataName = Parent.GetElement(Comm.strings.SX_COLUMN_DATA_NAME, "");
                mInUse = Parent.GetElement(Comm.strings.SX_COLUMN_IN_USE, "").Equals(Comm.strings.SX_YES);
                // Any exception from reading or converting the width is swallowed here, so loading
                // continues with the headings and mWidth keeps its prior value.
                try
                {
                    string s = Parent.GetElement(Comm.strings.SX_COLUMN_WIDTH, "");
                    // Converts with the British-format helper that pairs with SaveData's
                    // DoubleToBritishString, then narrows the double to float.
                    float r = (float)CNumericGlobalization.BritishStringToDouble(s);
                    mWidth = r;
                }
                catch (Exception) { }
                mHeading = Parent.GetElement(Comm.strings.SX_COLUMN_HEADING, ""); 
                mDefaultHeading = Parent.GetElement(Comm.strings.SX_DEFAULT_COLUMN_HEADING, ""); 
            }
        }

        /// <summary>
        /// Appends five children in the order data name, in-use, heading, default heading, width; a
        /// null Parent writes nothing. The elements returned into e are not used further.
        /// </summary>
        public void SaveData(CSimpleXmlElement Parent)
        {
            if (Parent != null)
            {
                CSimpleXmlElement e;
                e = Parent.AddChildElement(Comm.strings.SX_COLUMN_DATA_NAME, mDataName);
                // InUse is written as SX_YES or SX_NO, and LoadData tests only for SX_YES.
                e = Parent.AddChildElement(Comm.strings.SX_COLUMN_IN_USE, 
                    mInUse ? Comm.strings.SX_YES : Comm.strings.SX_NO);
                e = Parent.AddChildElement(Comm.strings.SX_COLUMN_HEADING, mHeading);
                e = Parent.AddChildElement(Comm.strings.SX_DEFAULT_COLUMN_HEADING, 
                    mDefaultHeading);
                // Width is widened to double and written as a British-format string, the form
                // LoadData converts back.
                e = Parent.AddChildElement(Comm.strings.SX_COLUMN_WIDTH, 
                    CNumericGlobalization.DoubleToBritishString(mWidth));
            }
        }
    }
}
