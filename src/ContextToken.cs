/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ContextToken
    {
        protected internal static readonly ContextToken categoryHeader;
    }
}
