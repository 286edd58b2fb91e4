/*
 * Views an enumerator as IDisposable, giving null when it is not one.
 */
using System;
using System.Collections;

namespace Catalog
{
    internal sealed class ConnectionDictionary
    {
        internal static IDisposable SaveProject(IEnumerator e)
        {
            return e as IDisposable;
        }
    }
}
