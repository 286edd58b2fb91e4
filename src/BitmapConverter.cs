/*
 * Finds the data grid cell that holds an element, or null when it lies in no cell.
 */
using System.Windows;
using System.Windows.Controls;
using BelviVo;

namespace Catalog
{
    internal sealed class BitmapConverter
    {
        internal static DataGridCell SaveProject(DependencyObject element)
        {
            return element == null ? null : UIHelpers.TryFindParent<DataGridCell>(element);
        }
    }
}
