/*
 * Casts an object to an EventHandler of the web socket client's ErrorEventArgs; any other type
 * throws InvalidCastException.
 */
using System;
using WebSockets.Client;

namespace Catalog
{
    internal sealed class OptionsLayout
    {
        internal static EventHandler<ErrorEventArgs> SaveProject(object context)
        {
            return (EventHandler<ErrorEventArgs>)context;
        }
    }
}
