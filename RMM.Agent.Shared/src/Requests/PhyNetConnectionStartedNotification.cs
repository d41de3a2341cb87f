/*
 * Reports a connection start for a device id and its time.
 */
using System;

namespace RMM.Agent.Shared.Requests
{
    public class PhyNetConnectionStartedNotification
    {
        public int DeviceI3D { get; set; }
        public DateTime StartTime { get; set; }
    }
}
