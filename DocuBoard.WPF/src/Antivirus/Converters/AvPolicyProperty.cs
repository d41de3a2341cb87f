/*
 * Names individual antivirus policy settings in one flat list that mixes on/off protection
 * features, notification options, firewall profiles and list-like settings such as Exclusions and
 * Assignments.
 */
namespace DocuBoard.WPF.Views.Antivirus.Converters;

/// <summary>
/// Values are numbered implicitly from zero in declaration order, so inserting a member in the
/// middle shifts every later value and changes the meaning of any stored or compared number.
/// </summary>
public enum AvPolicyProperty
{
    RealTimeProtection,
    CloudBasedProtection,
    SendLogsBack,
    BeastActive,
    DeepRayActive,
    IdleScanActive,
    ShowTrayIcon,
    AutomaticSubmissionOfExamples,
    TamperProtection,
    MonitoredFolderAccess,
    UnprecedentedNotification,
    RecentActivityAndReviewResults,
    FoundThreats,
    FilesOrActivitiesAreBlocked,
    AccountProtectionNotifications,
    WindowsHelloIssues,
    DynamicLockProblems,
    FirewallBlocked,
    DomainFirewall,
    PrivateFirewall,
    Publicfirewall,
    AllowManualScan,
    ExploitProtectionActive,
    AntiRansomActive,
    KeyboardGuardActive,
    AmsiActive,
    OutlookActive,
    PasswordProtected,
    Product,
    Exclusions,
    FileDetectionHandling,
    Assignments,
    PUA,
    MachineLearning,
    InternetWebsiteFiltering,
    MalwareOnWebsite,
    ApplicationToolsFiltering,
    SocialWebsiteFiltering,
    AdvancedRansomware,
    AnomalyDetection,
    NetworkPortProtection,
    ExploitBlock
}
