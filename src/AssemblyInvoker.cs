/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class AssemblyInvoker
    {
        protected internal static readonly AssemblyInvoker categoryHeader;
    }
}
