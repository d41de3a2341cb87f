using System;
using System.Collections;
using System.Collections.Generic;
using WUApiLib;

namespace DocuBoard.Tests.WindowsUpdates
{
    /// <summary>
    /// An update as the agent would hand it out, with the state flags the wrapper reads.
    /// </summary>
    internal class FakeUpdate : IUpdate, IUpdateIdentity
    {
        private sealed class Strings : List<string>, IStringCollection
        {
        }

        public bool EulaAcceptedValue;
        public bool IsDownloadedValue;
        public bool IsInstalledValue;

        public string Title { get; set; } = "Test update";
        public string Description => "";
        public bool AutoSelectOnWebSites => false;
        public UpdateCollection BundledUpdates => null;
        public bool CanRequireSource => false;
        public ICategoryCollection Categories => null;
        public object Deadline => null;
        public bool DeltaCompressedContentAvailable => false;
        public bool DeltaCompressedContentPreferred => false;
        public DeploymentAction DeploymentAction => DeploymentAction.daInstallation;
        public IUpdateDownloadContentCollection DownloadContents => null;
        public DownloadPriority DownloadPriority => DownloadPriority.dpNormal;
        public bool EulaAccepted => EulaAcceptedValue;
        public string EulaText => "";
        public string HandlerID => "";
        public IUpdateIdentity Identity => this;
        public IImageInformation Image => null;
        public IInstallationBehavior InstallationBehavior => null;
        public bool IsBeta => false;
        public bool IsDownloaded => IsDownloadedValue;
        public bool IsHidden { get; set; }
        public bool IsInstalled => IsInstalledValue;
        public bool IsMandatory => false;
        public bool IsUninstallable => false;
        public IStringCollection KBArticleIDs { get; } = new Strings();
        public IStringCollection Languages { get; } = new Strings();
        public DateTime LastDeploymentChangeTime => DateTime.MinValue;
        public decimal MaxDownloadSize => 0;
        public decimal MinDownloadSize => 0;
        public IStringCollection MoreInfoUrls { get; } = new Strings();
        public string MsrcSeverity => "";
        public int RecommendedCpuSpeed => 0;
        public int RecommendedHardDiskSpace => 0;
        public int RecommendedMemory => 0;
        public string ReleaseNotes => "";
        public IStringCollection SecurityBulletinIDs { get; } = new Strings();
        public IStringCollection SupersededUpdateIDs { get; } = new Strings();
        public string SupportUrl => "";
        public UpdateType Type => UpdateType.utSoftware;
        public string UninstallationNotes => "";
        public IInstallationBehavior UninstallationBehavior => null;
        public IStringCollection UninstallationSteps { get; } = new Strings();
        public string UpdateID { get; } = Guid.NewGuid().ToString();
        public int RevisionNumber => 1;

        public void AcceptEula() => EulaAcceptedValue = true;
    }
}
