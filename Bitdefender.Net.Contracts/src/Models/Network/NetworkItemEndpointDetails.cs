/*
 * Holds the endpoint-specific details of a network inventory item: identity and addressing,
 * management and role flags, the applied policy, move state, module status and last scan. The
 * flags are non-nullable booleans, so missing keys read as false.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class NetworkItemEndpointDetails
    {
        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("fqdn")]
        public string Fqdn { get; set; }

        [JsonProperty("groupId")]
        public string GroupId { get; set; }

        [JsonProperty("isManaged")]
        public bool IsManaged { get; set; }

        [JsonProperty("machineType")]
        public MachineType MachineType { get; set; }

        /// <summary>
        /// The operating system version is kept as free text and is not parsed.
        /// </summary>
        [JsonProperty("operatingSystemVersion")]
        public string OperatingSystemVersion { get; set; }

        /// <summary>
        /// A single IP string, while MAC addresses come as an array with one element per address.
        /// </summary>
        [JsonProperty("ip")]
        public string Ip { get; set; }

        [JsonProperty("macs")]
        public string[] Macs { get; set; }

        [JsonProperty("ssid")]
        public string Ssid { get; set; }

        [JsonProperty("managedWithBest")]
        public bool ManagedWithBest { get; set; }

        [JsonProperty("isContainerHost")]
        public bool IsContainerHost { get; set; }

        [JsonProperty("managedExchangeServer")]
        public bool ManagedExchangeServer { get; set; }

        [JsonProperty("managedRelay")]
        public bool ManagedRelay { get; set; }

        [JsonProperty("securityServer")]
        public bool SecurityServer { get; set; }

        /// <summary>
        /// Nested objects such as policy, movingInfo, modules and lastSuccessfulScan stay null when
        /// their key is absent, so check them before dereferencing.
        /// </summary>
        [JsonProperty("policy")]
        public PolicyInfo Policy { get; set; }

        [JsonProperty("movingInfo")]
        public MovingInfo MovingInfo { get; set; }

        [JsonProperty("modules")]
        public ModulesInfo Modules { get; set; }

        [JsonProperty("productOutdated")]
        public bool ProductOutdated { get; set; }

        [JsonProperty("lastSuccessfulScan")]
        public LastScanInfo LastSuccessfulScan { get; set; }
    }
}
