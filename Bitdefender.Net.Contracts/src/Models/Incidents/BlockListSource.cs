/*
 * Holds only the type string that describes where a block-list entry came from.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Incidents
{
    public class BlockListSource
    {
        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
