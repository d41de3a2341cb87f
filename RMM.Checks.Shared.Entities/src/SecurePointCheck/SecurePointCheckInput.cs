/*
 * Input for this check: the address and login, warning and error percentages for CPU and for
 * memory, optional thresholds for the remaining license days, and the names of the VPN servers to
 * report on.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SecurePointCheck
{
    [DataContract]
    public class SecurePointCheckInput
    {
        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public SecurePointPerformanceConfiguration CPUConfiguration { get; set; }

        [DataMember]
        public SecurePointPerformanceConfiguration MemoryConfiguration { get; set; }

        /// <summary>
        /// Both license thresholds are nullable, so either one can be left out of the input.
        /// </summary>
        [DataMember]
        public int? LicenseRemainingDaysWarning { get; set; }

        [DataMember]
        public int? LicenseRemainingDaysError { get; set; }

        [DataMember]
        public List<string> VpnServers { get; set; }
    }

    [DataContract]
    public class SecurePointPerformanceConfiguration
    {
        /// <summary>
        /// Both percentages are plain doubles, and this type does not check their range or their
        /// order.
        /// </summary>
        [DataMember]
        public double WarningPercent { get; set; }

        [DataMember]
        public double ErrorPercent { get; set; }
    }
}
