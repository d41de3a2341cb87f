/*
 * Describes a license as returned in JSON: slot counts, expiry and subscription dates, per-feature
 * management flags, and nested usage, resale and add-on license objects. Each property is bound to
 * a camelCase key by JsonProperty, so the C# names can change but the attribute strings must match
 * the wire format. Value-type properties such as the counts, the flags and ExpiryDate fall back to
 * 0, false or DateTime.MinValue when their key is missing, so a missing key and a real zero look
 * the same.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Models.Network;
using Newtonsoft.Json;
using System;

namespace Bitdefender.Net.Contracts.Models.Licensing
{
    public class LicenseInformation
    {
        /// <summary>
        /// Kept as a raw int here, whereas NetworkItemLicenseInfo binds the same key to the
        /// SubscriptionType enum.
        /// </summary>
        [JsonProperty("subscriptionType")]
        public int SubscriptionType { get; set; }

        [JsonProperty("isAddon")]
        public bool IsAddon { get; set; }

        [JsonProperty("expiryDate")]
        public DateTime ExpiryDate { get; set; }

        [JsonProperty("usedSlots")]
        public int UsedSlots { get; set; }

        [JsonProperty("totalSlots")]
        public int TotalSlots { get; set; }

        [JsonProperty("licenseKey")]
        public string LicenseKey { get; set; }

        /// <summary>
        /// Nullable, unlike ExpiryDate, so a JSON null is accepted here; NetworkItemLicenseInfo
        /// keeps this key as a raw string.
        /// </summary>
        [JsonProperty("endSubscription")]
        public DateTime? EndSubscription { get; set; }

        [JsonProperty("autoRenewPeriod")]
        public int AutoRenewPeriod { get; set; }

        [JsonProperty("manageExchange")]
        public bool ManageExchange { get; set; }

        [JsonProperty("manageEncryption")]
        public bool ManageEncryption { get; set; }

        [JsonProperty("manageRemoteEnginesScanning")]
        public bool ManageRemoteEnginesScanning { get; set; }

        [JsonProperty("manageHyperDetect")]
        public bool ManageHyperDetect { get; set; }

        [JsonProperty("manageSandboxAnalyzer")]
        public bool ManageSandboxAnalyzer { get; set; }

        [JsonProperty("managePatchManagement")]
        public bool ManagePatchManagement { get; set; }

        [JsonProperty("manageEventCorrelator")]
        public bool ManageEventCorrelator { get; set; }

        [JsonProperty("manageEmailSecurity")]
        public bool ManageEmailSecurity { get; set; }

        [JsonProperty("manageMobileSecurity")]
        public bool ManageMobileSecurity { get; set; }

        [JsonProperty("manageContainerProtection")]
        public bool ManageContainerProtection { get; set; }

        [JsonProperty("manageIntegrityMonitoring")]
        public bool ManageIntegrityMonitoring { get; set; }

        [JsonProperty("imDataRetention")]
        public int ImDataRetention { get; set; }

        [JsonProperty("licensedServices")]
        public LicensedServices LicensedServices { get; set; }

        [JsonProperty("minimumUsage")]
        public MinimumUsage MinimumUsage { get; set; }

        [JsonProperty("assignedProductType")]
        public AssignedProductType AssignedProductType { get; set; }

        [JsonProperty("additionalProductTypes")]
        public AssignedProductType[] AdditionalProductTypes { get; set; }

        /// <summary>
        /// Uses the non-nullable ProtectionModels type, while NetworkItemLicenseInfo uses a
        /// nullable ProtectionModel for the same key.
        /// </summary>
        [JsonProperty("assignedProtectionModel")]
        public ProtectionModels AssignedProtectionModel { get; set; }

        [JsonProperty("additionalProtectionModels")]
        public ProtectionModels[] AdditionalProtectionModels { get; set; }

        [JsonProperty("reservedSlots")]
        public int ReservedSlots { get; set; }

        [JsonProperty("ownUse")]
        public OwnUseInfo OwnUse { get; set; }

        [JsonProperty("resell")]
        public ResellInfo Resell { get; set; }

        /// <summary>
        /// Each element is a separate license with its own key and an optional expiry and slot
        /// count.
        /// </summary>
        [JsonProperty("additionalLicenses")]
        public AdditionalLicense[] AdditionalLicenses { get; set; }
    }
}
