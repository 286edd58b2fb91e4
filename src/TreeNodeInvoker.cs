/*
 * Views an object as an IOException, so derived exceptions such as FileNotFoundException also
 * match.
 */
using System.IO;

namespace Catalog
{
    internal sealed class TreeNodeInvoker
    {
        internal static IOException SaveProject(object p)
        {
            return p as IOException;
        }
    }
}
