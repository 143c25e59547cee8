namespace Comm
{
    /// <summary>
    /// Plain text constants: the data names of the standard columns, the element names a
    /// data column is saved under, and the rotation choices.
    /// </summary>
    public class strings
    {
        public const string STD_COLUMN_ITEMCODE = "ItemCode";
        public const string STD_COLUMN_DESCRIPTION = "Description";
        public const string STD_COLUMN_INVOICE_ADDRESS = "InvoiceAddress";
        public const string STD_COLUMN_DELIVERY_ADDRESS = "DeliveryAddress";
        public const string STD_COLUMN_SALES_PERSON = "SalesPerson";
        public const string STD_COLUMN_QUANTITY = "Quantity";
        public const string STD_COLUMN_UNIT = "Unit";
        public const string STD_COLUMN_EACH = "Each";
        public const string STD_COLUMN_TOTAL = "Total";
        public const string STD_COLUMN_TYPE = "Type";
        public const string STD_COLUMN_INFO = "Info";
        public const string STD_COLUMN_KIND = "Kind";
        public const string STD_COLUMN_NUMBER = "Number";
        public const string STD_COLUMN_ORDER = "Order";
        public const string STD_COLUMN_DATE = "Date";
        public const string STD_COLUMN_DATE_DUE = "DateDue";
        public const string STD_COLUMN_AMOUNT = "Amount";
        public const string STD_COLUMN_BALANCE = "Balance";
        public const string STD_COLUMN_CURRENT = "Current";
        public const string STD_COLUMN_1_30_DAYS = "1To30Days";
        public const string STD_COLUMN_31_60_DAYS = "31To60Days";
        public const string STD_COLUMN_61_90_DAYS = "61To90Days";
        public const string STD_COLUMN_OVER_90_DAYS = "Over90Days";
        public const string STD_COLUMN_AMOUNT_DUE = "AmountDue";
        public const string STD_COLUMN_TAX_RATE = "TaxRate";
        public const string STD_COLUMN_TAX = "Tax";

        public const string SX_COLUMN_DATA_NAME = "DataName";
        public const string SX_COLUMN_IN_USE = "InUse";
        public const string SX_COLUMN_HEADING = "Heading";
        public const string SX_DEFAULT_COLUMN_HEADING = "DefaultHeading";
        public const string SX_COLUMN_WIDTH = "Width";
        public const string SX_YES = "Yes";
        public const string SX_NO = "No";

        public const string LABEL_NONE = "None";
        public const string LABEL_DEG_90 = "90 degrees";
        public const string LABEL_DEG_180 = "180 degrees";
        public const string LABEL_DEG_270 = "270 degrees";
    }
}
