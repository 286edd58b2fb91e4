/*
 * Casts an object to Delegate, so any delegate instance passes and other objects throw.
 */
using System;

namespace Catalog
{
    internal sealed class NodeLoader
    {
        internal static Delegate SaveProject(object d)
        {
            return (Delegate)d;
        }
    }
}
