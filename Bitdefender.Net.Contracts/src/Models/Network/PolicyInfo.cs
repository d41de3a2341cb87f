/*
 * Identifies the policy assigned to an endpoint and whether it has been applied.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class PolicyInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("applied")]
        public bool Applied { get; set; }
    }
}
