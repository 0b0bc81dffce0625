/*
 * Raises a plain or generic event in one call, invoking each subscribed delegate with the given
 * sender and arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Mystic.Utility
{
    public static class EventExtensions
    {
        public static void RaiseEvent(this EventHandler @event, object sender, EventArgs e)
        {
            EventHandler localEvent = @event;
            // Calling the extension on an event with no subscribers passes null here, so nothing
            // is invoked.
            if (localEvent != null) localEvent(sender, e);
        }

        public static void RaiseEvent<T>(this EventHandler<T> @event, object sender, T e) where T : EventArgs
        {
            EventHandler<T> localEvent = @event;
            if (localEvent != null) localEvent(sender, e);
        }
    }
}
