/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ControlStream
    {
        protected internal static readonly ControlStream categoryHeader;
    }
}
