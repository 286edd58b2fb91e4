/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class.
 */
namespace Catalog
{
    internal sealed class DriveDesigner
    {
        protected internal static readonly DriveDesigner categoryHeader;
    }
}
