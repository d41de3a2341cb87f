/*
 * Holds optional package installation settings; each property is left out of the serialized JSON
 * while null, so callers send only what they set.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class PackageSettings
    {
        [JsonProperty("removeCompetitors", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? RemoveCompetitors { get; set; }

        /// <summary>
        /// When set, the uninstall password is sent as plain text in the JSON.
        /// </summary>
        [JsonProperty("uninstallPassword", NullValueHandling = NullValueHandling.Ignore)]
        public string UninstallPassword { get; set; }

        [JsonProperty("customInstallationPath", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomInstallationPath { get; set; }

        [JsonProperty("customGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomGroupId { get; set; }

        [JsonProperty("vmsCustomGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public string VmsCustomGroupId { get; set; }
    }
}
