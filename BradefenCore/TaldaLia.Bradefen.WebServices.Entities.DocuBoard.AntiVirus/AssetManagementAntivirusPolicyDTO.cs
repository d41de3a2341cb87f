using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class AssetManagementAntivirusPolicyDTO
    {
        public bool AccountProtectionNotifications { get; set; }

        public bool AllowManualScan { get; set; }

        public bool AmsiActive { get; set; }

        public bool? AmsiNotifyUser { get; set; }

        public bool AntiRansomActive { get; set; }

        public bool? AntiRansomNotifyUser { get; set; }

        public bool AutomaticSubmissionOfExamples { get; set; }

        public bool BeastActive { get; set; }

        public bool BeastNotifyUser { get; set; }

        public bool? CanUserReportBlockedWebSites { get; set; }

        public bool CloudBasedProtection { get; set; }

        public GDataWebContentCategory? ContentCategory { get; set; }

        public bool DeepRayActive { get; set; }

        public bool DomainFirewall { get; set; }

        public bool DynamicLockProblems { get; set; }

        public bool EmailProtectionEnabled { get; set; }

        public GDataEngine EmailProtectionEngine { get; set; }

        public bool EmailProtectionNotifyUser { get; set; }

        public string Exceptions { get; set; }

        public List<AssetManagementAntivirusPolicyExclusionDTO> Exclusions { get; set; }

        public bool ExploitProtectionActive { get; set; }

        public bool? ExploitProtectionNotifyUser { get; set; }

        public AntivirusFileDetectionHandling FileDetectionHandling { get; set; }

        public bool FilesOrActivitiesAreBlocked { get; set; }

        public bool FirewallBlocked { get; set; }

        public bool FoundThreats { get; set; }

        public bool? GuardNotifyUser { get; set; }

        public int I3D { get; set; }

        public bool IdleScanActive { get; set; }

        public bool IncomingEmailCheckAttachReport { get; set; }

        public bool IncomingEmailCheckReceivedEmail { get; set; }

        public bool IncomingEmailCheckUnreadEmail { get; set; }

        public bool IsWebContentControlActive { get; set; }

        public bool KeyboardGuardActive { get; set; }

        public bool MonitoredFolderAccess { get; set; }

        public int? MonitorImapPort { get; set; }

        public bool MonitorImapPortAvoidTimeout { get; set; }

        public bool MonitorImapPortEnabled { get; set; }

        public int? MonitorPop3Port { get; set; }

        public bool MonitorPop3PortAvoidTimeout { get; set; }

        public bool MonitorPop3PortEnabled { get; set; }

        public int? MonitorSmtpPort { get; set; }

        public bool MonitorSmtpPortAvoidTimeout { get; set; }

        public bool MonitorSmtpPortEnabled { get; set; }

        public string Name { get; set; }

        public bool OutgoingEmailAttachReport { get; set; }

        public bool OutgoingEmailEnabled { get; set; }

        public bool OutgoingEmailEngineVersionInReport { get; set; }

        public bool OutgoingEmailVirusNewsInReport { get; set; }

        public bool OutlookActive { get; set; }

        public string Password { get; set; }

        public bool PasswordProtected { get; set; }

        public int Priority { get; set; }

        public bool PrivateFirewall { get; set; }

        public AntivirusProduct Product { get; set; }

        public bool Publicfirewall { get; set; }

        public bool RealTimeProtection { get; set; }

        public bool RecentActivityAndReviewResults { get; set; }

        public GDataEngine ScanEngine { get; set; }

        public List<AssetManagementAntivirusPolicyScanDTO> Scans { get; set; }

        public bool SendLogsBack { get; set; }

        public bool ShowTrayIcon { get; set; }

        public GDataWebContentControlStatus? Status { get; set; }

        public bool TamperProtection { get; set; }

        public bool UnprecedentedNotification { get; set; }

        public bool WindowsHelloIssues { get; set; }
    }
}
