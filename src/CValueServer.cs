/*
 * Abstract contract for whatever supplies the data a template renders: business details and
 * currency, values and images by field name, column row values with their widest entries, paging
 * state, and template option and design-mode settings. It holds no state or logic; every member
 * except the name constants and the enum is abstract, so each derived class decides how values are
 * found and paged.
 */
using System.Collections.Generic;
using PelviMexUtilities;

namespace TalsaRia
{
    public abstract class CValueServer
    {
        /// <summary>
        /// Takes a name and custom template options and returns a T_COLUMNS_KIND; the mapping is
        /// left to each derived class.
        /// </summary>
        public abstract T_COLUMNS_KIND ColumnsKind(string Name, CCustomTemplateOptions TemplateOptions);

        public abstract void SetCustomTemplateOptions(CCustomTemplateOptions Options);

        /// <summary>
        /// Names for column sets; the last three match the AGEING_REPORT, TAX_SUMMARY and
        /// PAYMENT_SUMMARY members of T_COLUMNS_KIND.
        /// </summary>
        public const string DATA_COLUMNS_NAME = "DataColumns";
        public const string AGEING_REPORT_NAME = "AgeingReport";
        public const string TAX_SUMMARY_NAME = "TaxSummary";
        public const string PAYMENT_SUMMARY_NAME = "PaymentSummary";
        /// <summary>
        /// Twenty-one kinds: invoices, credit notes, quotes and orders, each split by VAT or no VAT
        /// and by product or service, followed by delivery note, statement and the three report
        /// kinds.
        /// </summary>
        public enum T_COLUMNS_KIND
        {
            VAT_INVOICE_PRODUCT,
            NO_VAT_INVOICE_PRODUCT,
            VAT_INVOICE_SERVICE,
            NO_VAT_INVOICE_SERVICE,
            VAT_CREDIT_NOTE_PRODUCT,
            NO_VAT_CREDIT_NOTE_PRODUCT,
            VAT_CREDIT_NOTE_SERVICE,
            NO_VAT_CREDIT_NOTE_SERVICE,
            VAT_QUOTE_PRODUCT,
            NO_VAT_QUOTE_PRODUCT,
            VAT_ORDER_PRODUCT,
            NO_VAT_ORDER_PRODUCT,
            VAT_QUOTE_SERVICE,
            NO_VAT_QUOTE_SERVICE,
            VAT_ORDER_SERVICE,
            NO_VAT_ORDER_SERVICE,
            DELIVERY_NOTE,
            STATEMENT,
            AGEING_REPORT,
            TAX_SUMMARY,
            PAYMENT_SUMMARY,
        };

        public abstract PayPalCurrency Currency();
        public abstract string PayPalEmail();
        public abstract string BusinessName();
        public abstract bool ShowPaidConditions();
        public abstract bool DisplayForPaidCondition(CPaidCondition.T_PAID_CONDITION Condition);
        public abstract bool ValueForNameIsEmpty(string Name);
        public abstract bool DisplayForPrintCondition(CPrintCondition.T_PRINT_CONDITION Condition);
        public abstract List<string> TextValueNames();
        public abstract List<string> AllValueNames();
        public abstract string LogoName();
        public abstract string TaxName();
        public abstract void ExpandLabel(ref string TheText);
        /// <summary>
        /// Both out lists must be assigned by every override before it returns, as C# requires for
        /// out parameters, even when no columns are produced.
        /// </summary>
        public abstract void ConstructColumnValues(
            string ColsDataName, List<string> ColDataNames,
            out List<string> Values, out List<string> WidestColumnValues);
        /// <summary>
        /// Returns one column's value as an untyped object and must also assign WidestColumnValue,
        /// since it is an out parameter.
        /// </summary>
        public abstract object NextColumnValue(
            int TotalNumColumns, int ColNumber, string Name, out string WidestColumnValue);
        public abstract object ValueForName( string Name);
        public abstract object ImageValueForName( string Name, 
            string TemplatePath);
        public abstract void MorePagesToCome();
        public abstract string ColHeaderForData(string DataName);
        public abstract void NewPage();
        public abstract bool ShowUnits { get; }
        public abstract void Initialise();
        public abstract bool HasMorePages();
        public abstract int ThisPageNumber();
        public abstract int TotalPageCount();
        public abstract bool InDesignMode();
        public abstract void SetInDesignMode(bool InDesign);
        public abstract CTemplateOptions StandardOptions();
        public abstract CCustomTemplateOptions CustomOptions();
        public abstract void SetOptionsFromTemplate(CCustomTemplateOptions CustomTemplateOptions);
        public abstract void SetStandardTemplate(bool IsStandard);
        public abstract bool IsStandardTemplate();
        public abstract void TidyUp();
        public abstract List<string> ExistingBitmaps();
    }
}
