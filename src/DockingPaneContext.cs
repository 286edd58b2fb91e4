/*
 * Casts an object to the effects window, throwing InvalidCastException otherwise.
 */

namespace Catalog
{
    internal sealed class DockingPaneContext
    {
        internal static DomainSettings SaveProject(object o)
        {
            return (DomainSettings)o;
        }
    }
}
