using System.ComponentModel;

namespace TalsaRia
{
    /// <summary>
    /// Converts a paid condition to and from its text and offers its values.
    /// </summary>
    public class PaidTypeConverter : EnumConverter
    {
        public PaidTypeConverter() : base(typeof(CPaidCondition.T_PAID_CONDITION))
        {
        }
    }
}
