/*
 * Unboxes an object to int; null or any non-int value throws.
 */
namespace Catalog
{
    internal sealed class PartitionLayout
    {
        internal static int SaveProject(object child)
        {
            return (int)child;
        }
    }
}
