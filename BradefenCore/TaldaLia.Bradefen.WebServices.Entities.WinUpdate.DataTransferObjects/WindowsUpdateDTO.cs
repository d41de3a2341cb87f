using System;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateDTO
    {
        public object AutoSelectOnWebSites { get; set; }

        public object CanRequireSource { get; set; }

        public object DeploymentAction { get; set; }

        public string Description { get; set; }

        public object DownloadPriority { get; set; }

        public string EulaText { get; set; }

        public object IBCanRequestUserInput { get; set; }

        public InstallationImpact? IBImpact { get; set; }

        public InstallationRebootBehavior? IBRebootBehavior { get; set; }

        public object IBRequiresNetworkConnectivity { get; set; }

        public bool IsBeta { get; set; }

        public bool IsHidden { get; set; }

        public object IsMandatory { get; set; }

        public object IsUninstallable { get; set; }

        public string KBArticle { get; set; }

        public string Languages { get; set; }

        public DateTime LastDeploymentChangeTime { get; set; }

        public decimal MaxDownloadSize { get; set; }

        public decimal MinDownloadSize { get; set; }

        public string MsrcSeverity { get; set; }

        public object RecommendedCpuSpeed { get; set; }

        public object RecommendedHardDiskSpace { get; set; }

        public object RecommendedMemory { get; set; }

        public string ReleaseNotes { get; set; }

        public int RevisionNumber { get; set; }

        public string SupportUrl { get; set; }

        public string Title { get; set; }

        public object Type { get; set; }

        public object UIBCanRequestUserInput { get; set; }

        public InstallationImpact? UIBImpact { get; set; }

        public InstallationRebootBehavior? UIBRebootBehavior { get; set; }

        public object UIBRequiresNetworkConnectivity { get; set; }

        public object UninstallationNotes { get; set; }

        public string UpdateID { get; set; }
    }
}
