using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Accounts
{
    public class GetAccountsListParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("perPage")]
        public int? PerPage { get; set; }
    }
}
