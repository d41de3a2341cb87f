using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Network
{
    public class TypeFilters
    {
        [JsonProperty("companies")]
        public bool? Companies { get; set; }

        [JsonProperty("computers")]
        public bool? Computers { get; set; }
    }
}
