using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Accounts;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Accounts
{
    public class CreateAccountParams : IRequestParams
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("profile")]
        public CreateAccountProfile Profile { get; set; }

        [JsonProperty("role")]
        public UserRole? Role { get; set; }

        [JsonProperty("rights")]
        public AccountRights Rights { get; set; }

        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
    }
}
