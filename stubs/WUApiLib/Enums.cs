// Stand-in for the Windows Update Agent type library (WUApiLib COM interop): the enumerations
// that DocuBoard.Inventory and WUApiWrapper use, with the agent's numeric values.
namespace WUApiLib
{
    public enum OperationResultCode
    {
        orcNotStarted = 0,
        orcInProgress = 1,
        orcSucceeded = 2,
        orcSucceededWithErrors = 3,
        orcFailed = 4,
        orcAborted = 5
    }

    public enum ServerSelection
    {
        ssDefault = 0,
        ssManagedServer = 1,
        ssWindowsUpdate = 2,
        ssOthers = 3
    }

    public enum DownloadPriority
    {
        dpLow = 1,
        dpNormal = 2,
        dpHigh = 3,
        dpExtraHigh = 4
    }

    public enum DeploymentAction
    {
        daNone = 0,
        daInstallation = 1,
        daUninstallation = 2,
        daDetection = 3,
        daOptionalInstallation = 4
    }

    public enum UpdateType
    {
        utSoftware = 1,
        utDriver = 2
    }

    public enum InstallationImpact
    {
        iiNormal = 0,
        iiMinor = 1,
        iiRequiresExclusiveHandling = 2
    }

    public enum InstallationRebootBehavior
    {
        irbNeverReboots = 0,
        irbAlwaysRequiresReboot = 1,
        irbCanRequestReboot = 2
    }

    public enum AutomaticUpdatesNotificationLevel
    {
        aunlNotConfigured = 0,
        aunlDisabled = 1,
        aunlNotifyBeforeDownload = 2,
        aunlNotifyBeforeInstallation = 3,
        aunlScheduledInstallation = 4
    }

}
