using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Licensing
{
    public class AddProductKeyParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("licenseKey")]
        public string LicenseKey { get; set; }
    }
}
