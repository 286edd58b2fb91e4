/*
 * Views an object as a DialogSet, yielding null for other types.
 */
namespace Catalog
{
    internal sealed class SymbolContext
    {
        internal static DialogSet SaveProject(object dependencyObject)
        {
            return dependencyObject as DialogSet;
        }
    }
}
