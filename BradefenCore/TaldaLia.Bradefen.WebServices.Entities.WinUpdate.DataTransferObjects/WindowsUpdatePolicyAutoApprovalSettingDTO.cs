namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdatePolicyAutoApprovalSettingDTO
    {
        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.AutoApprovalSettings Critical { get; set; }

        public int? CriticalMinAgeDays { get; set; }

        public int I3D { get; set; }

        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.AutoApprovalSettings Important { get; set; }

        public int? ImportantMinAgeDays { get; set; }

        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.AutoApprovalSettings Low { get; set; }

        public int? LowMinAgeDays { get; set; }

        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.AutoApprovalSettings Moderate { get; set; }

        public int? ModerateMinAgeDays { get; set; }

        public global::TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.AutoApprovalSettings Other { get; set; }

        public int? OtherMinAgeDays { get; set; }

        public int PolicyI3D { get; set; }

        public bool UpdateOffice { get; set; }
    }
}
