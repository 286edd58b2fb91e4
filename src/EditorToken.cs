/*
 * Keeps a PrintDocumentImageableArea in a writable static field for shared access.
 */
using System.Printing;

namespace Catalog
{
    internal sealed class EditorToken
    {
        internal static PrintDocumentImageableArea categoryHeader;
    }
}
