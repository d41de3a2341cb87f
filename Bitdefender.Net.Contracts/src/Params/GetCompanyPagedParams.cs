using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params
{
    public class GetCompanyPagedParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("perPage")]
        public int? PerPage { get; set; }
    }
}
