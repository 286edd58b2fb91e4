/*
 * Tells whether two strings differ, ordinal; the window's commands are skipped while the master code differs.
 */

namespace Catalog
{
    internal sealed class BookmarkSet
    {
        internal static bool Differ(string a, string b)
        {
            return a != b;
        }
    }
}
