/*
 * Selects module settings for a package, with one nullable SettingMode per module. Each property
 * uses NullValueHandling.Ignore, so a module left null is dropped from the serialized JSON and
 * only the modules a caller sets are sent; when reading, a JSON null leaves the property unset.
 * For example, setting only Firewall produces an object that holds just the firewall key.
 */
using Bitdefender.Net.Contracts.Enums;
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Packages
{
    public class ModulesConfig
    {
        /// <summary>
        /// To add a module, copy this attribute pattern so that an unset value stays out of the
        /// request.
        /// </summary>
        [JsonProperty("advancedThreatControl", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? AdvancedThreatControl { get; set; }

        [JsonProperty("firewall", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? Firewall { get; set; }

        /// <summary>
        /// These keys overlap ModulesInfo but are not the same set: this class adds userControl,
        /// antiphishing and trafficScan, and lacks keys such as antimalware and relay.
        /// </summary>
        [JsonProperty("userControl", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? UserControl { get; set; }

        [JsonProperty("antiphishing", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? Antiphishing { get; set; }

        [JsonProperty("trafficScan", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? TrafficScan { get; set; }

        [JsonProperty("deviceControl", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? DeviceControl { get; set; }

        [JsonProperty("powerUser", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? PowerUser { get; set; }

        [JsonProperty("edrSensor", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? EdrSensor { get; set; }

        [JsonProperty("advancedAntiExploit", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? AdvancedAntiExploit { get; set; }

        [JsonProperty("containerProtection", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? ContainerProtection { get; set; }

        [JsonProperty("encryption", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? Encryption { get; set; }

        [JsonProperty("patchManagement", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? PatchManagement { get; set; }

        [JsonProperty("networkAttackDefense", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? NetworkAttackDefense { get; set; }

        [JsonProperty("integrityMonitoring", NullValueHandling = NullValueHandling.Ignore)]
        public SettingMode? IntegrityMonitoring { get; set; }
    }
}
