/*
 * Stores the marker for the kind of a song's attached link as its language.
 */
namespace Catalog
{
    internal sealed class StubScope
    {
        internal static void SaveProject(DeviceSite song, string marker)
        {
            song.Language = marker;
        }
    }
}
