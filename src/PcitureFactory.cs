/*
 * Resets a caller's TaskAwaiter for a YouTube SearchListResponse to its default value through the
 * ref parameter, so it no longer refers to any task.
 */
using Google.Apis.YouTube.v3.Data;
using System.Runtime.CompilerServices;

namespace Catalog
{
    internal sealed class PcitureFactory
    {
        internal static void SaveProject(ref TaskAwaiter<SearchListResponse> taskAwaiter)
        {
            taskAwaiter = default(TaskAwaiter<SearchListResponse>);
        }
    }
}
