/*
 * Casts an object to a WPF CheckBox; other types throw InvalidCastException.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class NetworkTree
    {
        internal static CheckBox SaveProject(object ma)
        {
            return (CheckBox)ma;
        }
    }
}
