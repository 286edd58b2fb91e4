/*
 * Allocates a char array of the given length, each slot starting '\0'.
 */
namespace Catalog
{
    internal sealed class DomainResolver
    {
        internal static char[] SaveProject(int length)
        {
            return new char[length];
        }
    }
}
