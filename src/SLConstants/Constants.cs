namespace SLConstants
{
    /// <summary>
    /// The template file extension of each document type, without the dot, and the words added
    /// to the name of a form that carries a remittance slip.
    /// </summary>
    public class Constants
    {
        public const string INVOICE_EXTENSION = "inv";
        public const string INVOICE_REM_EXTENSION = "ivr";
        public const string QUOTE_EXTENSION = "quo";
        public const string PURCHASE_ORDER_EXTENSION = "ord";
        public const string CREDIT_NOTE_EXTENSION = "crn";
        public const string DELIVERY_NOTE_EXTENSION = "dln";
        public const string RECEIPT_EXTENSION = "rct";
        public const string STATEMENT_EXTENSION = "stm";
        public const string STATEMENT_REM_EXTENSION = "str";
        public const string REMITTANCE_FORM_NAME_MODIFIER = "with remittance";
    }
}
