namespace TalsaRia
{
    /// <summary>
    /// The sub-items of a property grid row.
    /// </summary>
    public class CSubItemsList
    {
        /// <summary>
        /// Who ended the editing of a sub-item.
        /// </summary>
        public enum AUTHORISED_AGENT
        {
            USER,
            PROGRAM,
        };
    }
}
