/*
 * Views an object as a WPF MenuItem, returning null instead of throwing on a mismatch.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ViewLayout
    {
        internal static MenuItem SaveProject(object ma)
        {
            return ma as MenuItem;
        }
    }
}
