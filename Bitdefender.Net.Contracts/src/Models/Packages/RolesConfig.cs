/*
 * Chooses relay and Exchange role settings for a package; a null role is left out of the
 * serialized JSON.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class RolesConfig
    {
        [JsonProperty("relay", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? Relay { get; set; }

        [JsonProperty("exchange", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? Exchange { get; set; }
    }
}
