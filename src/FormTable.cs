/*
 * Makes an empty object array of the given length.
 */

namespace Catalog
{
    internal sealed class FormTable
    {
        internal static object[] SaveProject(int length)
        {
            return new object[length];
        }
    }
}
