/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 */
namespace Catalog
{
    internal sealed class DockingPaneResolver
    {
        protected internal static readonly DockingPaneResolver categoryHeader;
    }
}
