using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Network
{
    public class NetworkInventoryFilters
    {
        [JsonProperty("type")]
        public TypeFilters Type { get; set; }

        [JsonProperty("depth")]
        public DepthFilters Depth { get; set; }
    }
}
