/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class Deployment
    {
        protected internal static readonly Deployment categoryHeader;
    }
}
