/*
 * Resets a caller's WPF Point through the ref parameter to the origin (0,0).
 */
using System.Windows;

namespace Catalog
{
    internal sealed class StreamService
    {
        internal static void SaveProject(ref Point options)
        {
            options = default(Point);
        }
    }
}
