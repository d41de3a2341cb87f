using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Licensing
{
    public class GetLicenseInfoParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("returnAllProducts")]
        public bool? ReturnAllProducts { get; set; }
    }
}
