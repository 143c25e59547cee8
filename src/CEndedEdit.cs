namespace TalsaRia
{
    /// <summary>
    /// The end of an edit of a property grid sub-item, kept for its name and for its value.
    /// </summary>
    public class CEndedEdit
    {
    }
}
