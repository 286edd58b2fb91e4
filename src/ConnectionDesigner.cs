/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class ConnectionDesigner
    {
        protected internal static readonly ConnectionDesigner categoryHeader;
    }
}
