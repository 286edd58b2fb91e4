/*
 * Resets a caller's SpinWait through the ref parameter to its default value, so its spin count
 * starts again at zero.
 */
using System.Threading;

namespace Catalog
{
    internal sealed class MethodInvoker
    {
        internal static void SaveProject(ref SpinWait spinner)
        {
            spinner = default(SpinWait);
        }
    }
}
