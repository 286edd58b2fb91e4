/*
 * Casts an object to a pair of a song number and its count, throwing InvalidCastException when it
 * holds another type.
 */
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class ConditionList
    {
        internal static KeyValuePair<int, int> SaveProject(object context)
        {
            return (KeyValuePair<int, int>)context;
        }
    }
}
