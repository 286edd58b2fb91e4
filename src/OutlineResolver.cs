/*
 * Views an object as a WPF Track primitive, returning null otherwise.
 */
using System.Windows.Controls.Primitives;

namespace Catalog
{
    internal sealed class OutlineResolver
    {
        internal static Track SaveProject(object ex)
        {
            return ex as Track;
        }
    }
}
