/*
 * Holds the company-specific details of a network inventory item, including its license, contact
 * person and custom fields.
 */
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bitdefender.Net.Contracts.Models.Network
{
    public class NetworkItemCompanyDetails
    {
        [JsonProperty("type")]
        public BitdefenderCompanyType Type { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }

        [JsonProperty("canBeManagedByAbove")]
        public bool CanBeManagedByAbove { get; set; }

        [JsonProperty("isSuspended")]
        public bool IsSuspended { get; set; }

        /// <summary>
        /// The creation time stays an unparsed string here, unlike the DateTime CreatedAt in
        /// ApiKeyDetails.
        /// </summary>
        [JsonProperty("createdAt")]
        public string CreatedAt { get; set; }

        /// <summary>
        /// Uses NetworkItemLicenseInfo, not LicenseInformation, so the field types follow that
        /// class.
        /// </summary>
        [JsonProperty("licenseInfo")]
        public NetworkItemLicenseInfo LicenseInfo { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("contactPerson")]
        public ContactPersonDetails ContactPerson { get; set; }

        /// <summary>
        /// Custom fields map names to values as strings; a missing key leaves the dictionary null
        /// rather than empty.
        /// </summary>
        [JsonProperty("customFields")]
        public Dictionary<string, string> CustomFields { get; set; }
    }
}
