using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Network
{
    public class GetNetworkInventoryItemsParams : IRequestParams
    {
        [JsonProperty("parentId")]
        public string ParentId { get; set; }

        [JsonProperty("filters")]
        public NetworkInventoryFilters Filters { get; set; }

        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("perPage")]
        public int? PerPage { get; set; }
    }
}
