using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Companies
{
    public class CompanyRefParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
    }
}
