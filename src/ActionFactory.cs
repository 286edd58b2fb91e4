/*
 * Holds one static read-only categoryHeader typed as this class; SaveProject reads a song's language.
 */
namespace Catalog
{
    internal sealed class ActionFactory
    {
        protected internal static readonly ActionFactory categoryHeader;

        internal static string SaveProject(DeviceSite song)
        {
            return song.Language;
        }
    }
}
