/*
 * Declares a read-only static categoryHeader of its own class type; SaveProject sets the requester of a song.
 */
namespace Catalog
{
    internal sealed class EmulatorManager
    {
        protected internal static readonly EmulatorManager categoryHeader;

        internal static void SaveProject(DeviceSite song, string requester)
        {
            song.Requester = requester;
        }
    }
}
