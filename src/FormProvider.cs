/*
 * Exposes a single static read-only categoryHeader of this class; SaveProject reads whether a song's title and singer were swapped.
 */
namespace Catalog
{
    internal sealed class FormProvider
    {
        protected internal static readonly FormProvider categoryHeader;

        internal static bool SaveProject(DeviceSite song)
        {
            return song.Swapped;
        }
    }
}
