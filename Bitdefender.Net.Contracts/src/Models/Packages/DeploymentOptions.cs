using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class DeploymentOptions
    {
        [JsonProperty("type")]
        public int? Type { get; set; }
    }
}
