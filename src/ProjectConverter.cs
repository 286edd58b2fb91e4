/*
 * Allocates a DeviceSite array of length v; a negative v throws OverflowException.
 */
namespace Catalog
{
    internal sealed class ProjectConverter
    {
        internal static DeviceSite[] SaveProject(int v)
        {
            return new DeviceSite[v];
        }
    }
}
