/*
 * Static hub: Publish hands any object to DataPublished subscribers as the event sender.
 */
using System;

namespace BrimeVanDeviceTree.EventAggregator;

internal static class EventAggregator
{
    public static event EventHandler DataPublished;

    public static void Publish(object data)
    {
        DataPublished?.Invoke(data, new EventArgs());
    }
}
