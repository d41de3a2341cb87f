using System;

namespace DocuBoard.BL.SNMP.Network.Wmi
{
    /// <summary>
    /// Plain data holder pairing an adapter's DeviceId with its network Index; it carries no logic.
    /// </summary>
    public class NetworkAdapterSetting
    {
        /// <summary>
        /// The GUID of the adapter
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// The network index of the adapter
        /// </summary>
        public int Index { get; set; }
    }
}
