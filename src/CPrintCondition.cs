namespace TalsaRia
{
    public class CPrintCondition : CAttribute
    {
        /// <summary>
        /// Pages that an element's display can depend on.
        /// </summary>
        public enum T_PRINT_CONDITION
        {
            FIRST_PAGE,
            LAST_PAGE,
            ANY,
        };
    }
}
