/*
 * Describes one extra license attached to another; its expiry and slot count are nullable, so a
 * JSON null stays null instead of taking a default.
 */
using Newtonsoft.Json;
using System;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class AdditionalLicense
    {
        [JsonProperty("expiryDate")]
        public DateTime? ExpiryDate { get; set; }

        [JsonProperty("usedSlots")]
        public int? UsedSlots { get; set; }

        [JsonProperty("licenseKey")]
        public string LicenseKey { get; set; }

        [JsonProperty("isAddon")]
        public bool IsAddon { get; set; }
    }
}
