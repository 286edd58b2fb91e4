/*
 * Allocates a zero-filled int array of length v; a negative v throws OverflowException.
 */
namespace Catalog
{
    internal sealed class PartitionConverter
    {
        internal static int[] SaveProject(int v)
        {
            return new int[v];
        }
    }
}
