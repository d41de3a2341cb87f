using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params
{
    public class EmailVerificationParams : IRequestParams
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("purpose")]
        public EmailVerificationPurpose Purpose { get; set; }
    }
}
