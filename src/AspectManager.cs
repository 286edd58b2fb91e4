/*
 * Exposes a single static read-only categoryHeader of this class; SaveProject gives a control name back as it is.
 */
namespace Catalog
{
    internal sealed class AspectManager
    {
        protected internal static readonly AspectManager categoryHeader;

        internal static string SaveProject(string name)
        {
            return name;
        }
    }
}
