/*
 * Warranty check input: warning and error thresholds in days, API settings keyed by
 * WarrantySettingsType, and an optional custom serial number and vendor.
 */
using RMM.Checks.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.VendorWarrantyCheck
{
    [DataContract]
    public class VendorWarrantyCheckInput
    {
        [DataMember]
        public int RemainingDaysWarning { get; set; }

        [DataMember]
        public int RemainingDaysError { get; set; }

        /// <summary>
        /// There is one string per settings key, so a key with no setting simply has no entry.
        /// </summary>
        [DataMember]
        public Dictionary<WarrantySettingsType, string> ApiSettings { get; set; }

        [DataMember]
        public string CustomSerialNumber { get; set; }

        [DataMember]
        public WarrantySettingsType? CustomVendor { get; set; }
    }
}
