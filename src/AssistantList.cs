/*
 * Makes an empty byte array of the given length.
 */

namespace Catalog
{
    internal sealed class AssistantList
    {
        internal static byte[] SaveProject(int length)
        {
            return new byte[length];
        }
    }
}
