/*
 * Concatenates four strings in order; a null one counts as empty.
 */

namespace Catalog
{
    internal sealed class BookmarkToken
    {
        internal static string SaveProject(string a, string b, string c, string d)
        {
            return a + b + c + d;
        }
    }
}
