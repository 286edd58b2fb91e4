/*
 * Converts a double to a DataGridLength in pixel units, so 120.0 becomes a width of 120 pixels.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ResourceInfo
    {
        internal static DataGridLength SaveProject(double v)
        {
            return (DataGridLength)v;
        }
    }
}
