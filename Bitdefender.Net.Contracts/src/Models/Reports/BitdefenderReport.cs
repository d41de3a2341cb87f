using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Reports
{
    public class BitdefenderReport : BitdefenderObject
    {
        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("occurrence")]
        public int Occurrence { get; set; }
    }
}
