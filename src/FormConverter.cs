/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class FormConverter
    {
        internal static readonly FormConverter categoryHeader;
    }
}
