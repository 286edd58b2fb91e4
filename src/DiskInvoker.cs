/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DiskInvoker
    {
        protected internal static readonly DiskInvoker categoryHeader;
    }
}
