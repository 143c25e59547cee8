/*
 * Attribute type holding the paid-status choice of paid, not paid or either, with
 * PaidTypeConverter attached for display.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PelviMexUtilities;

namespace TalsaRia
{
    public class CPaidCondition : CAttribute
    {
        [TypeConverter(typeof(PaidTypeConverter))]
        public enum T_PAID_CONDITION
        {
            IS_PAID,
            IS_NOT_PAID,
            ANY,
        };
    }
}
