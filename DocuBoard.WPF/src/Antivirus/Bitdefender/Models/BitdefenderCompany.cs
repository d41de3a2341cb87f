/*
 * Carries a Bitdefender company's identity, type and industry, partner permissions, contact
 * person, payment plan, product, license key, expiry and reserved slots. They are plain
 * auto-properties without Set notification.
 */
using Bitdefender.Net.Contracts.Enums;
using System;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Models
{
    public class BitdefenderCompany : RiverModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public BitdefenderCompanyType Type { get; set; }
        public BitdefenderIndustryType Industry { get; set; }
        public string Country { get; set; }
        public bool PartnerCanSupport { get; set; }
        public bool PartnerCanViewQuarantine { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Position { get; set; }
        public string Phone { get; set; }
        public string PaymentPlan { get; set; }
        public AssignedProductType ProductName { get; set; }
        public string LicenseKey { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so a company whose expiry is never assigned holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public int ReservedSlots { get; set; }
    }
}
