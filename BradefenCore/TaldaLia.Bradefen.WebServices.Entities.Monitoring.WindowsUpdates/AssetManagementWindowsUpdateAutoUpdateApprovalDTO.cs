namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateAutoUpdateApprovalDTO
    {
        public object Critical { get; set; }

        public object Important { get; set; }

        public object Low { get; set; }

        public object Moderate { get; set; }

        public object Other { get; set; }
    }
}
