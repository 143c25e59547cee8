namespace TalsaRia
{
    /// <summary>
    /// The options of a custom template, as a value server takes and hands them out.
    /// </summary>
    public class CCustomTemplateOptions
    {
    }
}
