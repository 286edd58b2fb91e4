/*
 * Resets a caller's TaskAwaiter to its default value through the ref parameter.
 */
using System.Runtime.CompilerServices;

namespace Catalog
{
    internal sealed class BookmarkSerializer
    {
        internal static void SaveProject(ref TaskAwaiter awaiter)
        {
            awaiter = default(TaskAwaiter);
        }
    }
}
