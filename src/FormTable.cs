/*
 * Gives the dispatcher priority with the given number, at which the window queues its work.
 */
using System.Windows.Threading;

namespace Catalog
{
    internal sealed class FormTable
    {
        internal static DispatcherPriority SaveProject(int priority)
        {
            return (DispatcherPriority)priority;
        }
    }
}
