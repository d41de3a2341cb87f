/*
 * Details of a connection: server and device names, service, target IP and device id, when it
 * connected, and whether it is now disconnected.
 */
using System;

namespace RMM.Agent.Shared.Requests
{
    public class PhyNetConnectionDetailsNotification
    {
        public string ServerID { get; set; }
        public string DeviceName { get; set; }
        public string ServiceName { get; set; }
        public string TargetIP { get; set; }
        public DateTime ConnectionDate { get; set; }
        public int TargetDeviceI3D { get; set; }
        public bool IsDisconnected { get; set; }
    }
}
