/*
 * Resets a caller's ClientAttribute through the ref parameter: every string becomes null, kj zero
 * and kk false.
 */
namespace Catalog
{
    internal sealed class StreamType
    {
        internal static void SaveProject(ref ClientAttribute c)
        {
            c = default(ClientAttribute);
        }
    }
}
