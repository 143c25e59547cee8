namespace TalsaRia
{
    /// <summary>
    /// The options of a standard template, as a value server hands them out.
    /// </summary>
    public class CTemplateOptions
    {
    }
}
