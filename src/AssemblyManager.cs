/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class AssemblyManager
    {
        protected internal static readonly AssemblyManager categoryHeader;
    }
}
