using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Companies
{
    public class UpdateCompanyDetailsParams : IRequestParams
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public BitdefenderCompanyType? Type { get; set; }

        [JsonProperty("industry")]
        public BitdefenderIndustryType? Industry { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
