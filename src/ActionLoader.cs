/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class ActionLoader
    {
        protected internal static readonly ActionLoader categoryHeader;
    }
}
