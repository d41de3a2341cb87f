// Stand-in for the Windows Update Agent type library (WUApiLib COM interop): the interfaces that
// DocuBoard.Inventory and WUApiWrapper call, with only the members they use.
using System;
using System.Collections;

namespace WUApiLib
{
    public interface IStringCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdateIdentity
    {
        string UpdateID { get; }
        int RevisionNumber { get; }
    }

    public interface IInstallationBehavior
    {
        bool CanRequestUserInput { get; }
        InstallationImpact Impact { get; }
        InstallationRebootBehavior RebootBehavior { get; }
        bool RequiresNetworkConnectivity { get; }
    }

    public interface IImageInformation
    {
    }

    public interface ICategory
    {
        string CategoryID { get; }
        string Name { get; }
        string Description { get; }
    }

    public interface ICategoryCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdateDownloadContent
    {
    }

    public interface IUpdateDownloadContentCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdate
    {
        string Title { get; }
        string Description { get; }
        bool AutoSelectOnWebSites { get; }
        UpdateCollection BundledUpdates { get; }
        bool CanRequireSource { get; }
        ICategoryCollection Categories { get; }
        object Deadline { get; }
        bool DeltaCompressedContentAvailable { get; }
        bool DeltaCompressedContentPreferred { get; }
        DeploymentAction DeploymentAction { get; }
        IUpdateDownloadContentCollection DownloadContents { get; }
        DownloadPriority DownloadPriority { get; }
        bool EulaAccepted { get; }
        string EulaText { get; }
        string HandlerID { get; }
        IUpdateIdentity Identity { get; }
        IImageInformation Image { get; }
        IInstallationBehavior InstallationBehavior { get; }
        bool IsBeta { get; }
        bool IsDownloaded { get; }
        bool IsHidden { get; }
        bool IsInstalled { get; }
        bool IsMandatory { get; }
        bool IsUninstallable { get; }
        IStringCollection KBArticleIDs { get; }
        IStringCollection Languages { get; }
        DateTime LastDeploymentChangeTime { get; }
        decimal MaxDownloadSize { get; }
        decimal MinDownloadSize { get; }
        IStringCollection MoreInfoUrls { get; }
        string MsrcSeverity { get; }
        int RecommendedCpuSpeed { get; }
        int RecommendedHardDiskSpace { get; }
        int RecommendedMemory { get; }
        string ReleaseNotes { get; }
        IStringCollection SecurityBulletinIDs { get; }
        IStringCollection SupersededUpdateIDs { get; }
        string SupportUrl { get; }
        UpdateType Type { get; }
        string UninstallationNotes { get; }
        IInstallationBehavior UninstallationBehavior { get; }
        IStringCollection UninstallationSteps { get; }

        void AcceptEula();
    }

    public interface IUpdateHistoryEntry
    {
        DateTime Date { get; }
        string ClientApplicationID { get; }
    }

    public interface IUpdateHistoryEntry2 : IUpdateHistoryEntry
    {
    }

    public interface IUpdateHistoryEntryCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdateService
    {
        string ServiceID { get; }
    }

    public interface IUpdateServiceCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface IUpdateServiceManager
    {
        IUpdateServiceCollection Services { get; }
        void RegisterServiceWithAU(string serviceID);
    }

    public interface ISearchJob
    {
        void RequestAbort();
    }

    public interface ISearchResult
    {
        OperationResultCode ResultCode { get; }
        UpdateCollection Updates { get; }
    }

    public interface ISearchCompletedCallbackArgs
    {
    }

    public interface ISearchCompletedCallback
    {
        void Invoke(ISearchJob searchJob, ISearchCompletedCallbackArgs callbackArgs);
    }

    public interface IUpdateSearcher
    {
        bool Online { get; set; }
        ServerSelection ServerSelection { get; set; }
        string ServiceID { get; set; }

        ISearchJob BeginSearch(string criteria, object onCompleted, object state);
        ISearchResult EndSearch(ISearchJob searchJob);
        ISearchResult Search(string criteria);
        int GetTotalHistoryCount();
        IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count);
    }

    public interface IDownloadResult
    {
        int HResult { get; }
        OperationResultCode ResultCode { get; }
    }

    public interface IDownloadProgress
    {
        int CurrentUpdateIndex { get; }
        int PercentComplete { get; }
        int CurrentUpdatePercentComplete { get; }
    }

    public interface IDownloadJob
    {
        UpdateCollection Updates { get; }
        IDownloadProgress GetProgress();
        void RequestAbort();
    }

    public interface IDownloadProgressChangedCallbackArgs
    {
        IDownloadProgress Progress { get; }
    }

    public interface IDownloadCompletedCallbackArgs
    {
    }

    public interface IDownloadProgressChangedCallback
    {
        void Invoke(IDownloadJob downloadJob, IDownloadProgressChangedCallbackArgs callbackArgs);
    }

    public interface IDownloadCompletedCallback
    {
        void Invoke(IDownloadJob downloadJob, IDownloadCompletedCallbackArgs callbackArgs);
    }

    public interface IUpdateDownloader
    {
        bool IsForced { get; set; }
        DownloadPriority Priority { get; set; }
        UpdateCollection Updates { get; set; }

        IDownloadJob BeginDownload(object onProgressChanged, object onCompleted, object state);
        IDownloadResult EndDownload(IDownloadJob value);
    }

    public interface IInstallationResult
    {
        int HResult { get; }
        bool RebootRequired { get; }
        OperationResultCode ResultCode { get; }
    }

    public interface IInstallationProgress
    {
        int CurrentUpdateIndex { get; }
        int CurrentUpdatePercentComplete { get; }
        int PercentComplete { get; }
    }

    public interface IInstallationJob
    {
        UpdateCollection Updates { get; }
        IInstallationProgress GetProgress();
        void RequestAbort();
    }

    public interface IInstallationProgressChangedCallbackArgs
    {
        IInstallationProgress Progress { get; }
    }

    public interface IInstallationCompletedCallbackArgs
    {
    }

    public interface IInstallationProgressChangedCallback
    {
        void Invoke(IInstallationJob installationJob, IInstallationProgressChangedCallbackArgs callbackArgs);
    }

    public interface IInstallationCompletedCallback
    {
        void Invoke(IInstallationJob installationJob, IInstallationCompletedCallbackArgs callbackArgs);
    }

    public interface IUpdateInstaller
    {
        UpdateCollection Updates { get; set; }

        IInstallationJob BeginInstall(object onProgressChanged, object onCompleted, object state);
        IInstallationResult EndInstall(IInstallationJob value);
    }

    public interface IUpdateInstaller2 : IUpdateInstaller
    {
    }

    public interface IUpdateInstaller3 : IUpdateInstaller2
    {
        bool AttemptCloseAppsIfNecessary { get; set; }
    }

    public interface IUpdateInstaller4 : IUpdateInstaller3
    {
        void Commit(uint dwFlags);
    }

    public interface IUpdateSession
    {
        IUpdateSearcher CreateUpdateSearcher();
        IUpdateDownloader CreateUpdateDownloader();
        IUpdateInstaller CreateUpdateInstaller();
    }

    public interface IUpdateSession2 : IUpdateSession
    {
    }

    public interface IUpdateSession3 : IUpdateSession2
    {
        IUpdateServiceManager CreateUpdateServiceManager();
        IUpdateHistoryEntryCollection QueryHistory(string criteria, int startIndex, int count);
    }

    public interface IAutomaticUpdatesSettings
    {
        AutomaticUpdatesNotificationLevel NotificationLevel { get; set; }
        bool ReadOnly { get; }
        bool Required { get; }
        void Refresh();
    }

    public interface IAutomaticUpdatesSettings2 : IAutomaticUpdatesSettings
    {
    }

    public interface IAutomaticUpdatesSettings3 : IAutomaticUpdatesSettings2
    {
    }

    public interface IAutomaticUpdatesResults
    {
    }

    public interface IAutomaticUpdates
    {
        bool ServiceEnabled { get; }
        IAutomaticUpdatesSettings Settings { get; }
    }

    public interface IAutomaticUpdates2 : IAutomaticUpdates
    {
        IAutomaticUpdatesResults Results { get; }
    }
}
