/*
 * Casts an object to a WPF Button, throwing InvalidCastException otherwise.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class DriveEditor
    {
        internal static Button AsButton(object o)
        {
            return (Button)o;
        }
    }
}
