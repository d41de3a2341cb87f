using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Companies
{
    public class CompanyActionParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
    }
}
