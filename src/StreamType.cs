/*
 * Resets a caller's ClientAttribute through the ref parameter: every string becomes null, keepAlive
 * zero and loaded false.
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
