/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class EmulatorQueue
    {
        protected internal static readonly EmulatorQueue categoryHeader;
    }
}
