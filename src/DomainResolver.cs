/*
 * Returns a new zero-filled char array of length n; negative n throws.
 */
namespace Catalog
{
    internal sealed class DomainResolver
    {
        internal static char[] SaveProject(int n) { return new char[n]; }
    }
}
