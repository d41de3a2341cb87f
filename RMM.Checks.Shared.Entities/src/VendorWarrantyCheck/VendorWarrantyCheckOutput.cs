/*
 * Warranty check result: the shared Message, remaining warranty days, vendor name and state text,
 * and start and end dates. The dates are nullable, so an unknown date stays null instead of
 * becoming DateTime.MinValue.
 */
using RMM.Checks.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.VendorWarrantyCheck
{
    [DataContract]
    public class VendorWarrantyCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public int RemainingWarrantyDays { get; set; }

        [DataMember]
        public string VendorName { get; set; }

        [DataMember]
        public string WarrantyState { get; set; }

        [DataMember]
        public DateTime? WarrantyStart { get; set; }

        [DataMember]
        public DateTime? WarrantyEnd { get; set; }
    }
}
