using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Licensing
{
    public class GetMonthlyUsageParams : IRequestParams
    {
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("targetMonth")]
        public string TargetMonth { get; set; }
    }
}
