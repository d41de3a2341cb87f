/*
 * Describes the license attached to a company in the network inventory. It carries nearly the same
 * keys as LicenseInformation, but some of the C# types differ. Counts and feature flags default to
 * 0 or false when absent, and ExpiryDate defaults to DateTime.MinValue. When moving code between
 * the two classes, check each type, because a value that deserializes into one may not fit the
 * other.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Newtonsoft.Json;
using System;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class NetworkItemLicenseInfo
    {
        /// <summary>
        /// Enum-typed here, whereas LicenseInformation reads the same key as a plain int.
        /// </summary>
        [JsonProperty("subscriptionType")]
        public SubscriptionType SubscriptionType { get; set; }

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
        /// Kept as a raw string, while LicenseInformation parses the same key into a nullable
        /// DateTime.
        /// </summary>
        [JsonProperty("endSubscription")]
        public string EndSubscription { get; set; }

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

        /// <summary>
        /// The declaration order differs from LicenseInformation; binding goes by key, but
        /// serialization writes the properties in this order.
        /// </summary>
        [JsonProperty("ownUse")]
        public OwnUseInfo OwnUse { get; set; }

        [JsonProperty("resell")]
        public ResellInfo Resell { get; set; }

        [JsonProperty("licensedServices")]
        public LicensedServices LicensedServices { get; set; }

        [JsonProperty("minimumUsage")]
        public MinimumUsage MinimumUsage { get; set; }

        [JsonProperty("assignedProductType")]
        public AssignedProductType AssignedProductType { get; set; }

        [JsonProperty("additionalProductTypes")]
        public AssignedProductType[] AdditionalProductTypes { get; set; }

        /// <summary>
        /// A nullable ProtectionModel here, so a JSON null leaves it null; LicenseInformation uses
        /// the non-nullable ProtectionModels type instead.
        /// </summary>
        [JsonProperty("assignedProtectionModel")]
        public ProtectionModel? AssignedProtectionModel { get; set; }

        [JsonProperty("additionalProtectionModels")]
        public ProtectionModel[] AdditionalProtectionModels { get; set; }

        [JsonProperty("reservedSlots")]
        public int ReservedSlots { get; set; }

        /// <summary>
        /// Each element is an AdditionalLicense with a nullable expiry and slot count.
        /// </summary>
        [JsonProperty("additionalLicenses")]
        public AdditionalLicense[] AdditionalLicenses { get; set; }
    }
}
