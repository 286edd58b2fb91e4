/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class ActionSet
    {
        protected internal static readonly ActionSet categoryHeader;
    }
}
