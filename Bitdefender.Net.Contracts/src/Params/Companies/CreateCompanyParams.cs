using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Companies
{
    public class CreateCompanyParams : IRequestParams
    {
        [JsonProperty("type")]
        public BitdefenderCompanyType Type { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("industry")]
        public BitdefenderIndustryType? Industry { get; set; }

        [JsonProperty("canBeManagedByAbove")]
        public bool? CanBeManagedByAbove { get; set; }

        [JsonProperty("accountEmail")]
        public string AccountEmail { get; set; }

        [JsonProperty("accountFullName")]
        public string AccountFullName { get; set; }

        [JsonProperty("contactPerson")]
        public ContactPersonDetails ContactPerson { get; set; }

        [JsonProperty("licenseSubscription")]
        public LicenseSubscription LicenseSubscription { get; set; }
    }
}
