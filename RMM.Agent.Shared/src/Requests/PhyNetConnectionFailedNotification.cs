/*
 * Reports a failed connection for a device id, with the failure time and reason text.
 */
using System;

namespace RMM.Agent.Shared.Requests
{
    public class PhyNetConnectionFailedNotification
    {
        public int DeviceI3D { get; set; }
        public DateTime FailureTime { get; set; }
        public string FailureReason { get; set; }
    }
}
