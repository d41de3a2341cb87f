using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Reports
{
    public class DownloadLinksResult
    {
        [JsonProperty("readyForDownload")]
        public bool ReadyForDownload { get; set; }

        [JsonProperty("lastInstanceUrl")]
        public string LastInstanceUrl { get; set; }

        [JsonProperty("allInstancesUrl")]
        public string AllInstancesUrl { get; set; }
    }
}
