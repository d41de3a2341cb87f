/*
 * Result for this check: the time of the last cloud backup, CPU and memory load, version and
 * uptime as text, the remaining license days, and one entry per VPN server with its name, state,
 * tunnel address and connection time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SecurePointCheck
{
    [DataContract]
    public class SecurePointCheckOutput : BaseCheckOutput
    {
        /// <summary>
        /// This DateTime is not nullable, so an unset backup time reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime LastCloudBackup { get; set; }

        [DataMember]
        public double CpuLoad { get; set; }

        [DataMember]
        public double MemoryLoad { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Uptime { get; set; }

        [DataMember]
        public int RemainingLicenseDays { get; set; }

        [DataMember]
        public List<SecurePointVPNServer> VPNServers { get; set; }
    }

    [DataContract]
    public class SecurePointVPNServer
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string TunnelAddress { get; set; }
        /// <summary>
        /// Every VPN field, connection time included, is kept as text, so values are passed along
        /// as reported.
        /// </summary>
        [DataMember]
        public string ConnectionTime { get; set; }
    }
}
