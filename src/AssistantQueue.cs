/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class AssistantQueue
    {
        protected internal static readonly AssistantQueue categoryHeader;
    }
}
