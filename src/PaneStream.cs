/*
 * Casts an object to a WPF DataGrid, throwing InvalidCastException for other types.
 */
using System.Windows.Controls;
using System.Xml.Serialization;

namespace Catalog
{
    internal sealed class PaneStream
    {
        internal static DataGrid SaveProject(object q)
        {
            return (DataGrid)q;
        }
    }
}
