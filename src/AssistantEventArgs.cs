/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class AssistantEventArgs
    {
        protected internal static readonly AssistantEventArgs categoryHeader;
    }
}
