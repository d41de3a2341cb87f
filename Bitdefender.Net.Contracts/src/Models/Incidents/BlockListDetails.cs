/*
 * Carries the details of one block-list entry as plain strings; keys absent from the JSON leave
 * their property null.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Incidents
{
    public class BlockListDetails
    {
        /// <summary>
        /// The JSON key is "algorithm", not the property name, so keep the attribute string when
        /// renaming the property.
        /// </summary>
        [JsonProperty("algorithm")]
        public string HashAlgorithm { get; set; }

        [JsonProperty("hash")]
        public string Hash { get; set; }

        [JsonProperty("ruleName")]
        public string RuleName { get; set; }

        [JsonProperty("commandLine")]
        public string CommandLine { get; set; }

        [JsonProperty("protocol")]
        public string Protocol { get; set; }

        [JsonProperty("direction")]
        public string Direction { get; set; }

        [JsonProperty("ipVersion")]
        public string IpVersion { get; set; }

        [JsonProperty("path")]
        public string Path { get; set; }
    }
}
