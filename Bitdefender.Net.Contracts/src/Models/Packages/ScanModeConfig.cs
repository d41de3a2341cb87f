/*
 * Sets the scan type and per-target scan modes for the vms, computers and ec2 targets; null parts
 * are left out when serialized.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class ScanModeConfig
    {
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public ScanType? Type { get; set; }

        /// <summary>
        /// Each target reuses ScanModeTargetConfig, which pairs a main mode with a fallback.
        /// </summary>
        [JsonProperty("vms", NullValueHandling = NullValueHandling.Ignore)]
        public ScanModeTargetConfig Vms { get; set; }

        [JsonProperty("computers", NullValueHandling = NullValueHandling.Ignore)]
        public ScanModeTargetConfig Computers { get; set; }

        [JsonProperty("ec2", NullValueHandling = NullValueHandling.Ignore)]
        public ScanModeTargetConfig Ec2 { get; set; }
    }
}
