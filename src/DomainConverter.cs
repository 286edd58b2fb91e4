/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DomainConverter
    {
        protected internal static readonly DomainConverter categoryHeader;
    }
}
