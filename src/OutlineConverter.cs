/*
 * Views an object as a string, giving null when it is not one.
 */
namespace Catalog
{
    internal sealed class OutlineConverter
    {
        internal static string SaveProject(object q)
        {
            return q as string;
        }
    }
}
