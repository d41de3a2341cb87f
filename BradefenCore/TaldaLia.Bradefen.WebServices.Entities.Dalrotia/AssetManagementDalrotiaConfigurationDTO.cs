using System;
using System.Collections.Generic;
using Bradefen.Interfaces.Dalrotia;

namespace TaldaLia.Bradefen.WebServices.Entities.Dalrotia
{
    public class AssetManagementDalrotiaConfigurationDTO
    {
        public DalrotiaAcousticWarningModeEnum AcousticWarningMode { get; set; }

        public DalrotiaActionEnum Action { get; set; }

        public DalrotiaActionModeEnum ActionMode { get; set; }

        public bool ApcAskForUploadEnabled { get; set; }

        public bool ApcEnabled { get; set; }

        public bool ApplyPassword { get; set; }

        public int ArcMaxFilecount { get; set; }

        public int ArcMaxRecursion { get; set; }

        public int ArcMaxSize { get; set; }

        public bool ArcScan { get; set; }

        public bool BeforeActionToQuarantineGuard { get; set; }

        public bool BeforeActionToQuarantineScanner { get; set; }

        public IEnumerable<string> BlockBlackList { get; set; }

        public bool BlockWebCategorizer { get; set; }

        public List<DalrotiaBlockWebCategoryType> BlockWebCatList { get; set; }

        public bool BootsektorStart { get; set; }

        public AssetManagementDalrotiaModuleState DalrotiaGuard { get; set; }

        public string DelAttMessage { get; set; }

        public string DelMailMessage { get; set; }

        public DalrotiaDesinfFlagsEnum DesinfFlags { get; set; }

        public bool DesktopSymbol { get; set; }

        public int DeviceI3D { get; set; }

        public bool DomainFirewallActive { get; set; }

        public bool DomainFirewallBlockIncomingConnections { get; set; }

        public bool DomainFirewallNotification { get; set; }

        public List<DalrotiaExcludedMimeType> ExclDiffListMime { get; set; }

        public IEnumerable<string> ExclListUrl { get; set; }

        public IEnumerable<string> ExclListUser { get; set; }

        public List<string> ExcludedPaths { get; set; }

        public bool FilteringEnabled { get; set; }

        public string Firewall { get; set; }

        public bool GuardReportBackupFile { get; set; }

        public DalrotiaReportLevelEnum GuardReportLevel { get; set; }

        public int GuardReportMaxSize { get; set; }

        public bool GuardReportWriteConfig { get; set; }

        public bool GuardWin32Heuristic { get; set; }

        public int I3D { get; set; }

        public DalrotiaIsDialogEnum IsDialog { get; set; }

        public bool IsTemplate { get; set; }

        public LimitEventLogDatabaseDalrotiaEnum LimitEventLogDatabase { get; set; }

        public string LocalMirroAdress { get; set; }

        public int LocalMirrorPort { get; set; }

        public bool MacroVirusHeuristicGuard { get; set; }

        public bool MacroVirusHeuristicWebGuard { get; set; }

        public AssetManagementDalrotiaModuleState MailScanner { get; set; }

        public bool MasterBootSectors { get; set; }

        public int MaxAgeOfEventLogEntries { get; set; }

        public int MaxCountOfEventLogEntries { get; set; }

        public int MaximumVDFAge { get; set; }

        public bool ModifiedFilesProtection { get; set; }

        public bool ModifiedFilesProtectionWarning { get; set; }

        public bool NoNetDrv { get; set; }

        public int NumberOfDaysToCacheFile { get; set; }

        public int NumberOfFilesInCache { get; set; }

        public bool OnAccessBlockAutorun { get; set; }

        public bool OnAccessBlockAutorunNoCDRoms { get; set; }

        public bool OnAccessCacheNetworkAccess { get; set; }

        public bool OnAccessEnableCloudGUI { get; set; }

        public List<string> OnAccessExcludedProcesses { get; set; }

        public List<string> OnAccessExtensionList { get; set; }

        public DalrotiaOnAccessScanAllFilesEnum OnAccessScanAllFiles { get; set; }

        public bool OnAccessScanNetworkDrives { get; set; }

        public bool OnAccessSmtpMailEnabled { get; set; }

        public DalrotiaAccessSmtpMailSendEventEnum OnAccessSmtpMailSendEvents { get; set; }

        public string OnAccessSmtpMailSendOnErrorMsg { get; set; }

        public string OnAccessSmtpMailSendOnErrorSub { get; set; }

        public string OnAccessSmtpMailSendOnVirusMsg { get; set; }

        public string OnAccessSmtpMailSendOnVirusSub { get; set; }

        public string OnAccessSmtpReceipientAddress { get; set; }

        public bool OnDemandSmtpMailAttachReportFile { get; set; }

        public bool OnDemandSmtpMailEnabled { get; set; }

        public DalrotiaDemandSmtpMailSendEventEnum OnDemandSmtpMailSendEvents { get; set; }

        public string OnDemandSmtpMailSendOnErrorMsg { get; set; }

        public string OnDemandSmtpMailSendOnErrorSub { get; set; }

        public string OnDemandSmtpMailSendOnVirusMsg { get; set; }

        public string OnDemandSmtpMailSendOnVirusSub { get; set; }

        public string OnDemandSmtpReceipientAddress { get; set; }

        public bool OnProcessDetections { get; set; }

        public bool OnRansomwareDetections { get; set; }

        public bool OnRegistryDetections { get; set; }

        public bool OnSensorDetections { get; set; }

        public string Password { get; set; }

        public DalrotiaPop3ActionModeEnum Pop3ActionMode { get; set; }

        public bool Pop3MacroVirusHeuristic { get; set; }

        public bool Pop3ReportBackupFile { get; set; }

        public DalrotiaReportLevelEnum Pop3ReportLevel { get; set; }

        public int Pop3ReportMaxSize { get; set; }

        public bool Pop3ReportWriteConfig { get; set; }

        public bool Pop3Win32Heuristic { get; set; }

        public DalrotiaWin32HeuristicModeEnum Pop3Win32HeuristicMode { get; set; }

        public DalrotiaHazardCategoryEnum PrefixDiff { get; set; }

        public DalrotiaActionForInfectedEnum PrimaryActionForInfected { get; set; }

        public bool PrivateFirewallActive { get; set; }

        public bool PrivateFirewallBlockIncomingConnections { get; set; }

        public bool PrivateFirewallNotification { get; set; }

        public string ProActiv { get; set; }

        public bool ProtectFileAndRegistry { get; set; }

        public DalrotiaProtectProcessesEnum ProtectProcesses { get; set; }

        public bool PublicFirewallActive { get; set; }

        public bool PublicFirewallBlockIncomingConnections { get; set; }

        public bool PublicFirewallNotification { get; set; }

        public DalrotiaReportsLimitModeEnum ReportsLimitMode { get; set; }

        public int ReportsMaxAgeOfReports { get; set; }

        public int ReportsMaxCountOfReports { get; set; }

        public string RestartWindows { get; set; }

        public AssetManagementDalrotiaAntiRootkitState Rootkit { get; set; }

        public DalrotiaScanActionModeEnum ScanActionModeGuard { get; set; }

        public DalrotiaScanActionModeEnum ScanActionModeScanner { get; set; }

        public DalrotiaScanAllFilesEnum ScanAllFiles { get; set; }

        public bool ScanArchiveCutRecursionDepth { get; set; }

        public List<DalrotiaScanArchiveEnum> ScanArchiveExclude { get; set; }

        public int ScanArchiveRecursionDepth { get; set; }

        public bool ScanArchiveScan { get; set; }

        public bool ScanArchivSmartExtensions { get; set; }

        public DalrotiaScanFlagsBrimeVanEnum ScanFlags { get; set; }

        public bool ScannerMacroVirusHeuristic { get; set; }

        public DalrotiaActionForInfectedEnum ScannerPrimaryActionForInfected { get; set; }

        public List<string> ScannerScanDiffExtension { get; set; }

        public DalrotiaReportLevelEnum ScannerScanReportLevel { get; set; }

        public DalrotiaActionForInfectedEnum ScannerSecondaryActionForInfected { get; set; }

        public bool ScannerWin32Heuristic { get; set; }

        public DalrotiaWin32HeuristicModeEnum ScannerWin32HeuristicMode { get; set; }

        public DalrotiaScanPriorityEnum ScanPriority { get; set; }

        public bool ScanRegistry { get; set; }

        public bool ScanRootkits { get; set; }

        public bool ScanSkipOfflineFiles { get; set; }

        public bool ScanSkipReparsePoint { get; set; }

        public DalrotiaActionForInfectedEnum SecondaryActionForInfected { get; set; }

        public DalrotiaPasswortProtect SecurityExtension { get; set; }

        public DalrotiaSetupModeEnum SetupMode { get; set; }

        public AssetManagementDalrotiaAntiRootkitState ShellExtension { get; set; }

        public string ShowReadMe { get; set; }

        public string ShowRestartMessage { get; set; }

        public bool ShowVDFCheckMessage { get; set; }

        public bool ShowWarningMessages { get; set; }

        public string SmtpHostName { get; set; }

        public int SmtpHostNamePort { get; set; }

        public string SmtpSenderAddress { get; set; }

        public bool SmtpUseAuthentication { get; set; }

        public string SmtpUserLogin { get; set; }

        public bool StopAllowed { get; set; }

        public string TempDirectory { get; set; }

        public string TemplateName { get; set; }

        public bool UpdateInetConnection { get; set; }

        public TimeSpan UpdateInterval { get; set; }

        public string UpdateProxyAddress { get; set; }

        public DalrotiaUpdateProxyEnabledEnum UpdateProxyEnabled { get; set; }

        public string UpdateProxyLogin { get; set; }

        public int UpdateProxyPort { get; set; }

        public bool UpdaterSmtpMailAttachReportFile { get; set; }

        public bool UpdaterSmtpMailEnabled { get; set; }

        public DalrotiaUpdaterSmtpMailSendEventEnum UpdaterSmtpMailSendEvents { get; set; }

        public string UpdaterSmtpMailSendOnFailedMsg { get; set; }

        public string UpdaterSmtpMailSendOnFailedSub { get; set; }

        public string UpdaterSmtpMailSendOnNewFilesMsg { get; set; }

        public string UpdaterSmtpMailSendOnNewFilesSub { get; set; }

        public string UpdaterSmtpMailSendOnNoNewFilesMsg { get; set; }

        public string UpdaterSmtpMailSendOnNoNewFilesSub { get; set; }

        public string UpdaterSmtpMailSendOnPUAvailableMsg { get; set; }

        public string UpdaterSmtpMailSendOnPUAvailableSub { get; set; }

        public string UpdaterSmtpReceipientAddress { get; set; }

        public bool UpdateStartMissedJobs { get; set; }

        public bool UseEventlog { get; set; }

        public bool UseLocalUpdateMirror { get; set; }

        public bool UsePerformanceScan { get; set; }

        public bool UserAccountScanAllowed { get; set; }

        public bool UseSystemTempPath { get; set; }

        public AssetManagementDalrotiaModuleState WebGuard { get; set; }

        public bool WebguardDriveBy { get; set; }

        public bool WebguardEnabled { get; set; }

        public bool WebguardMacroVirusHeuristic { get; set; }

        public DalrotiaReportLevelEnum WebguardReportLevel { get; set; }

        public int WebguardReportMaxSize { get; set; }

        public bool WebguardReportWriteConfig { get; set; }

        public bool WebguardShowProgressBar { get; set; }

        public bool WebguardWin32Heuristic { get; set; }

        public DalrotiaWin32HeuristicModeEnum WebguardWin32HeuristicMode { get; set; }

        public DalrotiaWin32HeuristicModeEnum Win32HeuristicMode { get; set; }

        public bool WmiReadAccessEnabled { get; set; }

        public bool WmiWriteAccessEnabled { get; set; }

        public List<AssetManagementDalrotiaConfigurationDTO> ObjectToList()
        {
            return new List<AssetManagementDalrotiaConfigurationDTO> { this };
        }
    }
}
