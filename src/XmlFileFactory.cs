/*
 * Allocates an array of v WPF document Tables, each slot starting null.
 */
using System.Windows.Documents;

namespace Catalog
{
    internal sealed class XmlFileFactory
    {
        internal static Table[] SaveProject(int v)
        {
            return new Table[v];
        }
    }
}
