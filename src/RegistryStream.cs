/*
 * Casts an object to a WPF DataGridRow; other types throw InvalidCastException.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class RegistryStream
    {
        internal static DataGridRow SaveProject(object m)
        {
            return (DataGridRow)m;
        }
    }
}
