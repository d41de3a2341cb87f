using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Params.Reports
{
    public class GetDownloadLinksParams : IRequestParams
    {
        [JsonProperty("reportId")]
        public string ReportId { get; set; }
    }
}
