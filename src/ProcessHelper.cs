/*
 * Views an object as a WPF Button, giving null if it is not one.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ProcessHelper
    {
        internal static Button SaveProject(object p)
        {
            return p as Button;
        }
    }
}
