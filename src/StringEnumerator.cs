/*
 * Looks up one of the program's stored strings.
 */

namespace Catalog
{
    internal sealed class StringEnumerator
    {
        internal static string SaveProject(int id)
        {
            return AddinStream.SaveProject(id);
        }
    }
}
