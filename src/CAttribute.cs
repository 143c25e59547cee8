namespace TalsaRia
{
    /// <summary>
    /// Base of the conditions an element's display can depend on.
    /// </summary>
    public class CAttribute
    {
    }
}
