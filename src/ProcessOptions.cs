/*
 * Casts an object to string; null passes through, and other types throw InvalidCastException.
 */
namespace Catalog
{
    internal sealed class ProcessOptions
    {
        internal static string SaveProject(object columns)
        {
            return (string)columns;
        }
    }
}
