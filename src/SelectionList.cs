/*
 * Compares two MethodInfo values with the != operator, giving true when they differ.
 */
using System.Reflection;

namespace Catalog
{
    internal sealed class SelectionList
    {
        internal static bool SaveProject(MethodInfo m, MethodInfo methodInfo)
        {
            return m != methodInfo;
        }
    }
}
