// Stand-ins for two types of a commercial component suite that no registry here serves.
// The code only names them, so they are empty types.
namespace C1.Win.C1Command
{
    public class C1PropertyGridItem
    {
    }

    public class C1PropertyGridSubItem
    {
    }
}
