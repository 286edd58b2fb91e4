/*
 * Allocates a StringBuilder array of v slots, each initially null.
 */
using System.Text;

namespace Catalog
{
    internal sealed class QueueCollection
    {
        internal static StringBuilder[] SaveProject(int v)
        {
            return new StringBuilder[v];
        }
    }
}
