/*
 * Names the last successful scan and keeps its date as unparsed text.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class LastScanInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }
    }
}
