// Stand-in for the hidden-string table of the product. It decodes nothing: every string
// comes back as its key, "hl" followed by the number, and the XML names and resource
// names that the code reads through it use those keys.
namespace A
{
    internal static class d
    {
        public static string hl(int N)
        {
            return "hl" + N;
        }
    }
}
