/*
 * Holds quarantine filter values that Newtonsoft.Json serializes under camelCase names. Every
 * field can be null, including the action status. Dates are plain strings, so their format is
 * whatever the caller supplies.
 */
using Bitdefender.Net.Contracts.Responses.Models;
using Newtonsoft.Json;

namespace BitdefenderWrapper.Client
{
    public class QuarantineFilters
    {
        [JsonProperty("threatName")]
        public string ThreatName { get; set; }

        [JsonProperty("startDate")]
        public string StartDate { get; set; }

        [JsonProperty("endDate")]
        public string EndDate { get; set; }

        [JsonProperty("filePath")]
        public string FilePath { get; set; }

        [JsonProperty("ip")]
        public string IP { get; set; }

        [JsonProperty("actionStatus")]
        public QuarantineActionStatus? ActionStatus { get; set; }
    }
}
