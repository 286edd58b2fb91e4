/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DialogEventArgs
    {
        protected internal static readonly DialogEventArgs categoryHeader;
    }
}
