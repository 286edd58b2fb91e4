/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ActivitySerializer
    {
        protected internal static readonly ActivitySerializer categoryHeader;
    }
}
