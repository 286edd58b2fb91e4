/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class ControlInvoker
    {
        protected internal static readonly ControlInvoker categoryHeader;
    }
}
