/*
 * Casts an object to an EventHandler of MessageReceivedEventArgs; any other delegate or object
 * type throws InvalidCastException.
 */
using System;
using WebSockets;

namespace Catalog
{
    internal sealed class OutlineEventArgs
    {
        internal static EventHandler<MessageReceivedEventArgs> SaveProject(object subject)
        {
            return (EventHandler<MessageReceivedEventArgs>)subject;
        }
    }
}
