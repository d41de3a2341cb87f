/*
 * Pairs a main scan mode with a fallback for one target kind; either one is left out of the JSON
 * while null.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class ScanModeTargetConfig
    {
        [JsonProperty("main", NullValueHandling = NullValueHandling.Ignore)]
        public ScanMode? Main { get; set; }

        [JsonProperty("fallback", NullValueHandling = NullValueHandling.Ignore)]
        public ScanMode? Fallback { get; set; }
    }
}
