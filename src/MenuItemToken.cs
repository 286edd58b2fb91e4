/*
 * Reads a song's type.
 */
namespace Catalog
{
    internal sealed class MenuItemToken
    {
        internal static string SaveProject(DeviceSite song)
        {
            return song.Type;
        }
    }
}
