/*
 * Unboxes an object to bool; null or a non-bool value throws.
 */
namespace Catalog
{
    internal sealed class MethodHelper
    {
        internal static bool SaveProject(object obj)
        {
            return (bool)obj;
        }
    }
}
