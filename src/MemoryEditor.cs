/*
 * Compares two PropertyInfo values with the != operator, giving true when they differ.
 */
using System.Reflection;

namespace Catalog
{
    internal sealed class MemoryEditor
    {
        internal static bool SaveProject(PropertyInfo e, PropertyInfo otherProperty)
        {
            return e != otherProperty;
        }
    }
}
