/*
 * Declares only a read-only static categoryHeader string, left null.
 */
namespace Catalog
{
    internal sealed class WindowResolver
    {
        internal static readonly string categoryHeader;
    }
}
