namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateDTO
    {
        public object AutoSelectOnWebSites { get; set; }

        public object CanRequireSource { get; set; }

        public object DeploymentAction { get; set; }

        public object Description { get; set; }

        public object DownloadPriority { get; set; }

        public string EulaText { get; set; }

        public object IBCanRequestUserInput { get; set; }

        public object IBImpact { get; set; }

        public object IBRebootBehavior { get; set; }

        public object IBRequiresNetworkConnectivity { get; set; }

        public object IsBeta { get; set; }

        public object IsHidden { get; set; }

        public object IsMandatory { get; set; }

        public object IsUninstallable { get; set; }

        public string KBArticle { get; set; }

        public string Languages { get; set; }

        public object LastDeploymentChangeTime { get; set; }

        public object MaxDownloadSize { get; set; }

        public object MinDownloadSize { get; set; }

        public string MsrcSeverity { get; set; }

        public object RecommendedCpuSpeed { get; set; }

        public object RecommendedHardDiskSpace { get; set; }

        public object RecommendedMemory { get; set; }

        public object ReleaseNotes { get; set; }

        public int RevisionNumber { get; set; }

        public object SupportUrl { get; set; }

        public object Title { get; set; }

        public object Type { get; set; }

        public object UIBCanRequestUserInput { get; set; }

        public object UIBImpact { get; set; }

        public object UIBRebootBehavior { get; set; }

        public object UIBRequiresNetworkConnectivity { get; set; }

        public object UninstallationNotes { get; set; }

        public int UpdateID { get; set; }
    }
}
