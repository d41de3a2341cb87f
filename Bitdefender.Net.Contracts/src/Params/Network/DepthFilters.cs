using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Network
{
    public class DepthFilters
    {
        [JsonProperty("allItemsRecursively")]
        public bool? AllItemsRecursively { get; set; }
    }
}
