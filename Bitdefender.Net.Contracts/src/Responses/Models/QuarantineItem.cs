using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Responses.Models
{
    /// <summary>
    /// A quarantined file as listed by getQuarantineItemsList.
    /// </summary>
    public class QuarantineItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("endpointId")]
        public string EndpointId { get; set; }

        [JsonProperty("endpointName")]
        public string EndpointName { get; set; }

        [JsonProperty("threatName")]
        public string ThreatName { get; set; }

        [JsonProperty("quarantinedOn")]
        public string QuarantinedOn { get; set; }

        [JsonProperty("actionStatus")]
        public QuarantineActionStatus ActionStatus { get; set; }
    }
}
