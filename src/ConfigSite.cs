/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ConfigSite
    {
        protected internal static readonly ConfigSite categoryHeader;
    }
}
