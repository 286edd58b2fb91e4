/*
 * Keeps an untyped object reference in a writable static field shared across the assembly.
 */
namespace Catalog
{
    internal sealed class FormLayout
    {
        internal static object categoryHeader;
    }
}
