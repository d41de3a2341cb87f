/*
 * Holds an account's name, email, status and role text, three security flags, and its company's
 * name and id. They are plain auto-properties that raise no change notification through Set.
 */
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Models
{
    public class BitdefenderAccount : RiverModel
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Status { get; set; }
        public string Role { get; set; }
        public bool TwoFactor { get; set; }
        public bool PasswordExpiry { get; set; }
        public bool AccountLocked { get; set; }
        public string CompanyName { get; set; }
        public string CompanyId { get; set; }
    }
}
