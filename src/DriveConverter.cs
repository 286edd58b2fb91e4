/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DriveConverter
    {
        protected internal static readonly DriveConverter categoryHeader;
    }
}
