/*
 * Reports which protection modules are active on an endpoint, as one boolean per JSON key. None of
 * the properties is nullable, so a key missing from the response reads as false and looks the same
 * as a module reported as off.
 */
using Newtonsoft.Json;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class ModulesInfo
    {
        /// <summary>
        /// Property names match their JSON keys except for the first letter, and the attribute
        /// strings are what tie them to the wire format.
        /// </summary>
        [JsonProperty("advancedThreatControl")]
        public bool AdvancedThreatControl { get; set; }

        [JsonProperty("antimalware")]
        public bool Antimalware { get; set; }

        [JsonProperty("contentControl")]
        public bool ContentControl { get; set; }

        [JsonProperty("deviceControl")]
        public bool DeviceControl { get; set; }

        [JsonProperty("firewall")]
        public bool Firewall { get; set; }

        [JsonProperty("powerUser")]
        public bool PowerUser { get; set; }

        [JsonProperty("encryption")]
        public bool Encryption { get; set; }

        [JsonProperty("edrSensor")]
        public bool EdrSensor { get; set; }

        [JsonProperty("hyperDetect")]
        public bool HyperDetect { get; set; }

        [JsonProperty("patchManagement")]
        public bool PatchManagement { get; set; }

        /// <summary>
        /// Relay and Exchange also appear as roles in RolesConfig, where they are nullable settings
        /// rather than plain flags.
        /// </summary>
        [JsonProperty("relay")]
        public bool Relay { get; set; }

        [JsonProperty("sandboxAnalyzer")]
        public bool SandboxAnalyzer { get; set; }

        [JsonProperty("exchange")]
        public bool Exchange { get; set; }

        [JsonProperty("advancedAntiExploit")]
        public bool AdvancedAntiExploit { get; set; }

        [JsonProperty("containerProtection")]
        public bool ContainerProtection { get; set; }

        [JsonProperty("networkAttackDefense")]
        public bool NetworkAttackDefense { get; set; }

        [JsonProperty("integrityMonitoring")]
        public bool IntegrityMonitoring { get; set; }
    }
}
