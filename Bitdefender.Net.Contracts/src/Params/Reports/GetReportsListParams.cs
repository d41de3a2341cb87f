using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Reports
{
    public class GetReportsListParams : IRequestParams
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("perPage")]
        public int? PerPage { get; set; }
    }
}
