using System;
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateDTO
    {
        public List<AssetManagementWindowsUpdateCategoryDTO> Categories { get; set; }

        public List<AssetManagementWindowsUpdateDTO> ChildrenUpdates { get; set; }

        public DateTime? Deadline { get; set; }

        public DateTime? DeploymentChanged { get; set; }

        public string Description { get; set; }

        public int DeviceI3D { get; set; }

        public string EulaText { get; set; }

        public int I3D { get; set; }

        public bool? InstallOptionsCanRequestUserInput { get; set; }

        public WindowsUpdateInstallationImpact? InstallOptionsImpact { get; set; }

        public WindowsUpdateInstallationRebootBehavior? InstallOptionsRebootBehavior { get; set; }

        public bool? InstallOptionsRequiresNetworkConnectivity { get; set; }

        public bool IsBeta { get; set; }

        public bool IsEulaAccepted { get; set; }

        public bool IsHidden { get; set; }

        public bool IsInstalled { get; set; }

        public bool IsMandatory { get; set; }

        public bool IsOptional { get; set; }

        public bool IsUninstallable { get; set; }

        public List<AssetManagementWindowsUpdateKBArticleDTO> KBArticles { get; set; }

        public decimal? MaxDownloadSize { get; set; }

        public decimal? MinDownloadSize { get; set; }

        public string MsrcSeverity { get; set; }

        public int? ParentUpdateI3D { get; set; }

        public int? RecommendedCpuSpeed { get; set; }

        public int? RecommendedHardDiskSpace { get; set; }

        public int? RecommendedMemory { get; set; }

        public string ReleaseNotes { get; set; }

        public int? RevisionNumber { get; set; }

        public string Title { get; set; }

        public WindowsUpdateTypes Type { get; set; }

        public string UninstallationNotes { get; set; }

        public bool? UninstallOptionsCanRequestUserInput { get; set; }

        public WindowsUpdateInstallationImpact? UninstallOptionsImpact { get; set; }

        public WindowsUpdateInstallationRebootBehavior? UninstallOptionsRebootBehavior { get; set; }

        public bool? UninstallOptionsRequiresNetworkConnectivity { get; set; }

        public string UpdateGUID { get; set; }
    }
}
