/*
 * Holds one static read-only categoryHeader typed as this class; SaveProject gives the type of a song.
 */
namespace Catalog
{
    internal sealed class ActivitySerializer
    {
        protected internal static readonly ActivitySerializer categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.Type;
        }
    }
}
