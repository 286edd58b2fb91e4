/*
 * Allocates a string array of v null entries; a negative v throws.
 */
namespace Catalog
{
    internal sealed class TreeNodeResolver
    {
        internal static string[] SaveProject(int v)
        {
            return new string[v];
        }
    }
}
