/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class AspectStream
    {
        protected internal static readonly AspectStream categoryHeader;
    }
}
