/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DirectoryLayout
    {
        protected internal static readonly DirectoryLayout categoryHeader;
    }
}
