/*
 * Holds one static read-only categoryHeader typed as this class; SaveProject reads a song's singer.
 */
namespace Catalog
{
    internal sealed class DialogLoader
    {
        protected internal static readonly DialogLoader categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.Singer;
        }
    }
}
