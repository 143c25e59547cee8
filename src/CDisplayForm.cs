namespace TalsaRia
{
    /// <summary>
    /// The display of a parent form in the designer.
    /// </summary>
    public class CDisplayForm
    {
        private CParentForm mParentForm;

        public CDisplayForm(CParentForm ParentForm)
        {
            mParentForm = ParentForm;
        }

        public CParentForm ParentForm
        {
            get { return mParentForm; }
        }
    }
}
