namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdatePolicyAutoApprovalSettingDTO
    {
        public object Critical { get; set; }

        public int? CriticalMinAgeDays { get; set; }

        public int I3D { get; set; }

        public object Important { get; set; }

        public int? ImportantMinAgeDays { get; set; }

        public object Low { get; set; }

        public int? LowMinAgeDays { get; set; }

        public object Moderate { get; set; }

        public int? ModerateMinAgeDays { get; set; }

        public object Other { get; set; }

        public int? OtherMinAgeDays { get; set; }

        public int PolicyI3D { get; set; }

        public bool UpdateOffice { get; set; }
    }
}
