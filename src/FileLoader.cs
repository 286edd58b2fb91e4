/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class FileLoader
    {
        protected internal static readonly FileLoader categoryHeader;
    }
}
