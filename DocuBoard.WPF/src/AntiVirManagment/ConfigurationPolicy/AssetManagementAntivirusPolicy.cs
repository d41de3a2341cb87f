/*
 * Holds one antivirus policy for either Defender or GData as an editable, change-notifying model
 * and converts it to and from AssetManagementAntivirusPolicyDTO. Data comes in through FromDto,
 * which the DTO constructors call, or through the product constructor's default values. It is
 * edited through property setters that go through the base Set method. It leaves through ToDto,
 * where the password is encrypted again and the web exceptions are joined into one string. Three
 * master switches push their value onto groups of child flags when they change, so the order in
 * which FromDto and Clone assign properties matters; Clone builds a copy whose child items get
 * their ids reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.ValueValidation;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using GarteRex.Common.Extensions;

// ReSharper disable once CheckNamespace
namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy
{
    /// <summary>
    /// Keeps the settings of both products in one flat shape; every field exists whatever Product
    /// is, and the product constructor only decides which of them get non-default starting values.
    /// </summary>
    public class AssetManagementAntivirusPolicy : RiverModel, System.ICloneable
    {
        /// <summary>
        /// Customer ids the current user may work with; assigned only by the four-argument
        /// constructor and left null by every other path, including Clone.
        /// </summary>
        private readonly List<int> _allowedCustomerI3Ds;
        private bool _accountProtectionNotifications;
        private bool _allowManualScan;
        private bool _amsiActive;
        private bool _antiRansomActive;
        private bool _automaticSubmissionOfExamples;
        private bool _beastActive;
        private bool _cloudBasedProtection;
        private bool _deepRayActive;
        private bool _domainFirewall;
        private bool _dynamicLockProblems;
        private BindableCollection<AssetManagementAntivirusPolicyExclusionDTO> _exclusions;
        private bool _exploitProtectionActive;
        private AntivirusFileDetectionHandling _fileDetectionHandling;
        private bool _filesOrActivitiesAreBlocked;
        private bool _firewallBlocked;
        private bool _foundThreats;
        private bool _idleScanActive;
        private bool _keyboardGuardActive;
        private bool _monitoredFolderAccess;
        private string _name;
        private bool _outlookActive;
        private string _password;
        private bool _passwordProtected;
        private bool _privateFirewall;
        private AntivirusProduct _product;
        private bool _publicfirewall;
        private bool _realTimeProtection;
        private bool _recentActivityAndReviewResults;
        private bool _sendLogsBack;
        private bool _showTrayIcon;
        private bool _tamperProtection;
        private bool _unprecedentedNotification;
        private bool _windowsHelloIssues;
        private bool _emailProtectionEnabled;
        private bool _incomingEmailCheckAttachReport;
        private bool _incomingEmailCheckReceivedEmail;
        private bool _incomingEmailCheckUnreadEmail;
        private bool _monitorSmtpPortEnabled;
        /// <summary>
        /// The three port numbers are nullable; the GData defaults switch SMTP, IMAP and POP3
        /// monitoring on but leave these ports null.
        /// </summary>
        private int? _monitorSmtpPort;
        private bool _monitorSmtpPortAvoidTimeout;
        private bool _monitorImapPortEnabled;
        private int? _monitorImapPort;
        private bool _monitorImapPortAvoidTimeout;
        private bool _monitorPop3PortEnabled;
        private int? _monitorPop3Port;
        private bool _monitorPop3PortAvoidTimeout;
        private bool _emailProtectionNotifyUser;
        private GDataEngine _emailProtectionEngine;
        private GDataEngine _scanEngine;
        private bool _beastNotifyUser;
        private bool _outgoingEmailEnabled;
        private bool _outgoingEmailAttachReport;
        private bool _outgoingEmailEngineVersionInReport;
        private bool _outgoingEmailVirusNewsInReport;
        private bool _isWebContentControlActive;
        private GDataWebContentCategory _contentCategory;
        /// <summary>
        /// Web exception entries, one per item here but stored in the DTO as a single
        /// semicolon-separated string.
        /// </summary>
        private ObservableCollection<string> _exceptions;
        private ObservableCollection<MonConditionalAssignment> _assignments;
        private GDataWebContentControlStatus? _status;
        private bool _canUserReportBlockedWebSites;
        private int _priority;
        private ObservableCollection<AssetManagementAntivirusPolicyScan> _scans;
        private bool _guardNotifyUser;
        private bool _amsiNotifyUser;
        private bool _antiRansomNotifyUser;
        private bool _exploitProtectionNotifyUser;
        /// <summary>
        /// Backs IsEditable; stays false unless a constructor or Clone sets it.
        /// </summary>
        private bool _isEditable;

        /// <summary>
        /// Leaves every collection and the allowed-customer list null. Clone uses this constructor
        /// and fills the collections itself through its object initializer. Any other caller must
        /// set Exclusions and Exceptions before ToDto, which enumerates both.
        /// </summary>
        public AssetManagementAntivirusPolicy()
        {
        }

        /// <summary>
        /// did import database model, so that its possible to edit the policy
        /// </summary>
        /// <param name="policy"></param>
        public AssetManagementAntivirusPolicy(AssetManagementAntivirusPolicyDTO policy)
        {
            // Loads every DTO-backed property; Assignments is not part of the DTO, so it is set to
            // an empty list next. IsEditable is never assigned on this path and keeps its default
            // false, and _allowedCustomerI3Ds stays null.
            FromDto(policy);
            Assignments = new ObservableCollection<MonConditionalAssignment>();
            // SetUnchanged runs only after all loading is done, so it sees the loaded values
            // rather than a half-filled policy.
            SetUnchanged();
        }

        /// <summary>
        /// did import database model, so that its possible to edit the policy
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="conditionalAssignments"></param>
        /// <param name="canSeeGlobalCustomer"></param>
        /// <param name="allowedCustomerI3Ds"></param>
        public AssetManagementAntivirusPolicy(AssetManagementAntivirusPolicyDTO policy, List<MonConditionalAssignmentDTO> conditionalAssignments, bool canSeeGlobalCustomer, List<int> allowedCustomerI3Ds)
        {
            // The caller's list instance itself is kept, so later changes the caller makes to it
            // are visible through GetAllowedCustomerI3Ds.
            _allowedCustomerI3Ds = allowedCustomerI3Ds;
            FromDto(policy);
            // Wraps each assignment DTO in its model; conditionalAssignments must not be null,
            // since Select throws ArgumentNullException on a null source.
            Assignments = conditionalAssignments.Select(x => new MonConditionalAssignment(x)).ToObservableCollection();
            // A policy with no assignments is always editable; otherwise every assignment must
            // pass. With canSeeGlobalCustomer, an assignment without a customer id passes, and one
            // with an id passes only if that id is allowed. Without it, an assignment must have an
            // id and that id must be allowed. Example with allowed ids 5 and 7: assignments for
            // null and 5 pass in the first mode but fail in the second because of the null one,
            // and an assignment for 9 fails in both. allowedCustomerI3Ds is read only for
            // assignments that have an id, and the -1 fallback is never reached because HasValue
            // is checked first.
            IsEditable = !Assignments.Any() ||
                         (canSeeGlobalCustomer ?
                             Assignments.All(assignment => !assignment.CustomerI3D.HasValue || allowedCustomerI3Ds.Contains(assignment.CustomerI3D.Value)) :
                             Assignments.All(assignment => assignment.CustomerI3D.HasValue && allowedCustomerI3Ds.Contains(assignment.CustomerI3D.GetValueOrDefault(-1))));
            // Called last, after the assignments are built and IsEditable is decided, so the
            // assignments are part of the state it sees.
            SetUnchanged();
        }

        /// <summary>
        /// Returns the stored list itself, not a copy; it is null for policies built by any
        /// constructor other than the four-argument one, and for clones.
        /// </summary>
        public List<int> GetAllowedCustomerI3Ds()
        {
            return _allowedCustomerI3Ds;
        }

        /// <summary>
        /// Lets a DTO be used wherever this model is expected. The conversion goes through the
        /// DTO-only constructor, so the result has IsEditable false, empty Assignments and no
        /// allowed-customer list. A null DTO fails with NullReferenceException when FromDto reads
        /// its first field.
        /// </summary>
        public static implicit operator AssetManagementAntivirusPolicy(AssetManagementAntivirusPolicyDTO policy)
        {
            return new AssetManagementAntivirusPolicy(policy);
        }

        /// <summary>
        /// create new policy with the default settings of the product
        /// </summary>
        /// <param name="product"></param>
        public AssetManagementAntivirusPolicy(AntivirusProduct product)
        {
            // A new policy has no assignments, so it is editable, and every collection starts
            // empty so ToDto and Clone can enumerate them.
            IsEditable = true;
            Exclusions = new BindableCollection<AssetManagementAntivirusPolicyExclusionDTO>();
            Exceptions = new ObservableCollection<string>();
            Assignments = new ObservableCollection<MonConditionalAssignment>();
            Scans = new ObservableCollection<AssetManagementAntivirusPolicyScan>();
            Product = product;
            // The enum member's name is used, so AntivirusProduct.Defender gives the name
            // Antivirus-Defender.
            Name = $"Antivirus-{product}";
            // SetUnchanged is called before the product defaults below are applied, so it sees the
            // values set so far; moving it under the switch would change which values it sees.
            SetUnchanged();
            // Only Defender and GData have defaults; any other product value keeps every flag
            // false and every engine and enum at its default.
            switch (product)
            {
                case AntivirusProduct.Defender:
                    SetDefenderDefaultValues();
                    break;
                case AntivirusProduct.GData:
                    SetGDATADefaultValues();
                    break;
            }
        }

        /// <summary>
        /// set the default values to every setting of this policy which the defender uses
        /// </summary>
        private void SetDefenderDefaultValues()
        {
            // Only these two flags are switched on; every other Defender-related flag stays false.
            RealTimeProtection = true;
            CloudBasedProtection = true;
        }

        /// <summary>
        /// set the default values to every setting of this policy which the gdata uses
        /// </summary>
        private void SetGDATADefaultValues()
        {
            // Turns on the main GData guards, the tray icon, the idle scan and the incoming mail
            // checks, with EngineA for both file and mail scanning. Outgoing mail checks and web
            // content control stay off, and every NotifyUser flag stays false.
            FileDetectionHandling = AntivirusFileDetectionHandling.Enabled;
            ScanEngine = GDataEngine.EngineA;
            KeyboardGuardActive = true;
            ExploitProtectionActive = true;
            BeastActive = true;
            BeastNotifyUser = false;

            AntiRansomActive = true;
            DeepRayActive = true;
            AmsiActive = true;

            ShowTrayIcon = true;
            IdleScanActive = true;

            EmailProtectionEnabled = true;
            EmailProtectionEngine = GDataEngine.EngineA;
            IncomingEmailCheckReceivedEmail = true;
            IncomingEmailCheckAttachReport = true;
            IncomingEmailCheckUnreadEmail = true;
            // Only the enable flags are set; the port numbers stay null, so a policy saved
            // straight after creation carries enabled monitoring without port values.
            MonitorSmtpPortEnabled = true;
            MonitorImapPortEnabled = true;
            MonitorPop3PortEnabled = true;
        }

        /// <summary>
        /// Overwrites every DTO-backed property of this instance, including the collections, which
        /// are replaced rather than merged; Assignments and IsEditable are left alone. Each master
        /// switch is set before its child flags, so the children end up with the DTO's own values
        /// and not the value the master pushes onto them. policy must not be null.
        /// </summary>
        public void FromDto(AssetManagementAntivirusPolicyDTO policy)
        {
            I3D = policy.I3D;
            Name = policy.Name;
            RealTimeProtection = policy.RealTimeProtection;
            CloudBasedProtection = policy.CloudBasedProtection;
            SendLogsBack = policy.SendLogsBack;
            BeastActive = policy.BeastActive;
            DeepRayActive = policy.DeepRayActive;
            IdleScanActive = policy.IdleScanActive;
            ShowTrayIcon = policy.ShowTrayIcon;
            AutomaticSubmissionOfExamples = policy.AutomaticSubmissionOfExamples;
            TamperProtection = policy.TamperProtection;
            MonitoredFolderAccess = policy.MonitoredFolderAccess;
            // Must stay before the three flags it controls. If it came after them, its setter
            // would overwrite their stored values whenever it changes.
            UnprecedentedNotification = policy.UnprecedentedNotification;
            RecentActivityAndReviewResults = policy.RecentActivityAndReviewResults;
            FoundThreats = policy.FoundThreats;
            FilesOrActivitiesAreBlocked = policy.FilesOrActivitiesAreBlocked;
            // Set before WindowsHelloIssues and DynamicLockProblems, for the same reason as the
            // notification switch above.
            AccountProtectionNotifications = policy.AccountProtectionNotifications;
            WindowsHelloIssues = policy.WindowsHelloIssues;
            DynamicLockProblems = policy.DynamicLockProblems;
            // Set before the domain, private and public firewall flags so those keep the values
            // from the DTO.
            FirewallBlocked = policy.FirewallBlocked;
            DomainFirewall = policy.DomainFirewall;
            PrivateFirewall = policy.PrivateFirewall;
            Publicfirewall = policy.Publicfirewall;
            AllowManualScan = policy.AllowManualScan;
            ExploitProtectionActive = policy.ExploitProtectionActive;
            AntiRansomActive = policy.AntiRansomActive;
            KeyboardGuardActive = policy.KeyboardGuardActive;
            AmsiActive = policy.AmsiActive;
            OutlookActive = policy.OutlookActive;
            PasswordProtected = policy.PasswordProtected;
            // The stored password is decrypted only when protection is on and the DTO holds
            // non-blank text. Otherwise Password keeps whatever it had before, which is null on a
            // fresh instance. ToDto encrypts it again with the matching StringCipher call.
            if (PasswordProtected && !string.IsNullOrWhiteSpace(policy.Password))
                Password = StringCipher.Decrypt(policy.Password);
            Product = policy.Product;
            FileDetectionHandling = policy.FileDetectionHandling;
            // A null list from the DTO becomes an empty collection, so Exclusions is never null
            // after loading.
            Exclusions = new BindableCollection<AssetManagementAntivirusPolicyExclusionDTO>(policy.Exclusions ?? new List<AssetManagementAntivirusPolicyExclusionDTO>());

            // Mail settings and port numbers are copied unchanged; no port value is checked
            // against its enable flag.
            EmailProtectionEnabled = policy.EmailProtectionEnabled;
            IncomingEmailCheckAttachReport = policy.IncomingEmailCheckAttachReport;
            IncomingEmailCheckReceivedEmail = policy.IncomingEmailCheckReceivedEmail;
            IncomingEmailCheckUnreadEmail = policy.IncomingEmailCheckUnreadEmail;
            MonitorSmtpPortEnabled = policy.MonitorSmtpPortEnabled;
            MonitorSmtpPort = policy.MonitorSmtpPort;
            MonitorSmtpPortAvoidTimeout = policy.MonitorSmtpPortAvoidTimeout;
            MonitorImapPortEnabled = policy.MonitorImapPortEnabled;
            MonitorImapPort = policy.MonitorImapPort;
            MonitorImapPortAvoidTimeout = policy.MonitorImapPortAvoidTimeout;
            MonitorPop3PortEnabled = policy.MonitorPop3PortEnabled;
            MonitorPop3Port = policy.MonitorPop3Port;
            MonitorPop3PortAvoidTimeout = policy.MonitorPop3PortAvoidTimeout;
            EmailProtectionNotifyUser = policy.EmailProtectionNotifyUser;
            EmailProtectionEngine = policy.EmailProtectionEngine;
            ScanEngine = policy.ScanEngine;
            BeastNotifyUser = policy.BeastNotifyUser;

            OutgoingEmailEnabled = policy.OutgoingEmailEnabled;
            OutgoingEmailAttachReport = policy.OutgoingEmailAttachReport;
            OutgoingEmailEngineVersionInReport = policy.OutgoingEmailEngineVersionInReport;
            OutgoingEmailVirusNewsInReport = policy.OutgoingEmailVirusNewsInReport;

            IsWebContentControlActive = policy.IsWebContentControlActive;
            // The DTO value is nullable; null becomes the enum's default value, so a later ToDto
            // sends that default instead of null.
            ContentCategory = policy.ContentCategory ?? default;
            // The exceptions arrive as one semicolon-separated string, so a.com;b.com becomes the
            // two entries a.com and b.com, and null gives an empty list. ToDto joins them with the
            // same separator, so an entry that itself contains a semicolon comes back as two
            // entries after a save and reload.
            Exceptions = policy.Exceptions?.Split(';').ToObservableCollection() ?? new ObservableCollection<string>();
            Status = policy.Status;
            // Null from the DTO reads as false here and is written back as false, so the null
            // state is not kept across a round trip.
            CanUserReportBlockedWebSites = policy.CanUserReportBlockedWebSites ?? default;

            Priority = policy.Priority;
            // Each of the four nullable notification flags maps null to false in the same way.
            GuardNotifyUser = policy.GuardNotifyUser ?? default;
            AmsiNotifyUser = policy.AmsiNotifyUser ?? default;
            AntiRansomNotifyUser = policy.AntiRansomNotifyUser ?? default;
            ExploitProtectionNotifyUser = policy.ExploitProtectionNotifyUser ?? default;
            // Each scan DTO is wrapped in its model; a null list gives an empty one.
            Scans = policy.Scans?.Select(x => new AssetManagementAntivirusPolicyScan(x)).ToObservableCollection() ?? new ObservableCollection<AssetManagementAntivirusPolicyScan>();
        }

        /// <summary>
        /// Builds a new DTO from the current property values, the reverse of FromDto. Assignments,
        /// IsEditable and the allowed-customer list are not included, so they have to be saved or
        /// rebuilt by other means.
        /// </summary>
        public AssetManagementAntivirusPolicyDTO ToDto()
        {
            // Password is encrypted only when PasswordProtected is on; otherwise an empty string
            // is sent even if Password still holds text. Exclusions and Exceptions must not be
            // null here, since both are enumerated. Scans may be null and then yields a null list.
            // Exceptions are joined with semicolons, the form FromDto splits again.
            return new AssetManagementAntivirusPolicyDTO
            {
                I3D = I3D,
                Name = Name,
                RealTimeProtection = RealTimeProtection,
                CloudBasedProtection = CloudBasedProtection,
                SendLogsBack = SendLogsBack,
                BeastActive = BeastActive,
                DeepRayActive = DeepRayActive,
                IdleScanActive = IdleScanActive,
                ShowTrayIcon = ShowTrayIcon,
                AutomaticSubmissionOfExamples = AutomaticSubmissionOfExamples,
                TamperProtection = TamperProtection,
                MonitoredFolderAccess = MonitoredFolderAccess,
                UnprecedentedNotification = UnprecedentedNotification,
                RecentActivityAndReviewResults = RecentActivityAndReviewResults,
                FoundThreats = FoundThreats,
                FilesOrActivitiesAreBlocked = FilesOrActivitiesAreBlocked,
                AccountProtectionNotifications = AccountProtectionNotifications,
                WindowsHelloIssues = WindowsHelloIssues,
                DynamicLockProblems = DynamicLockProblems,
                FirewallBlocked = FirewallBlocked,
                DomainFirewall = DomainFirewall,
                PrivateFirewall = PrivateFirewall,
                Publicfirewall = Publicfirewall,
                AllowManualScan = AllowManualScan,
                ExploitProtectionActive = ExploitProtectionActive,
                AntiRansomActive = AntiRansomActive,
                KeyboardGuardActive = KeyboardGuardActive,
                AmsiActive = AmsiActive,
                OutlookActive = OutlookActive,
                PasswordProtected = PasswordProtected,
                Password = PasswordProtected ? StringCipher.Encrypt(Password) : string.Empty,
                Product = Product,
                Exclusions = Exclusions.ToList(),
                FileDetectionHandling = FileDetectionHandling,
                EmailProtectionEnabled = EmailProtectionEnabled,
                IncomingEmailCheckAttachReport = IncomingEmailCheckAttachReport,
                IncomingEmailCheckReceivedEmail = IncomingEmailCheckReceivedEmail,
                IncomingEmailCheckUnreadEmail = IncomingEmailCheckUnreadEmail,
                MonitorSmtpPortEnabled = MonitorSmtpPortEnabled,
                MonitorSmtpPort = MonitorSmtpPort,
                MonitorSmtpPortAvoidTimeout = MonitorSmtpPortAvoidTimeout,
                MonitorImapPortEnabled = MonitorImapPortEnabled,
                MonitorImapPort = MonitorImapPort,
                MonitorImapPortAvoidTimeout = MonitorImapPortAvoidTimeout,
                MonitorPop3PortEnabled = MonitorPop3PortEnabled,
                MonitorPop3Port = MonitorPop3Port,
                MonitorPop3PortAvoidTimeout = MonitorPop3PortAvoidTimeout,
                EmailProtectionNotifyUser = EmailProtectionNotifyUser,
                EmailProtectionEngine = EmailProtectionEngine,
                ScanEngine = ScanEngine,
                BeastNotifyUser = BeastNotifyUser,
                OutgoingEmailEnabled = OutgoingEmailEnabled,
                OutgoingEmailAttachReport = OutgoingEmailAttachReport,
                OutgoingEmailEngineVersionInReport = OutgoingEmailEngineVersionInReport,
                OutgoingEmailVirusNewsInReport = OutgoingEmailVirusNewsInReport,
                IsWebContentControlActive = IsWebContentControlActive,
                ContentCategory = ContentCategory,
                Exceptions = string.Join(";", Exceptions),
                Status = Status,
                CanUserReportBlockedWebSites = CanUserReportBlockedWebSites,
                Priority = Priority,
                GuardNotifyUser = GuardNotifyUser,
                AmsiNotifyUser = AmsiNotifyUser,
                AntiRansomNotifyUser = AntiRansomNotifyUser,
                ExploitProtectionNotifyUser = ExploitProtectionNotifyUser,
                Scans = Scans?.Select(x => x.ToDto()).ToList()
            };
        }

        /// <summary>
        /// Carries no ChangeObservation attribute, unlike the policy settings below; it is set by
        /// the constructors and copied by Clone but never written to the DTO.
        /// </summary>
        public bool IsEditable
        {
            get => _isEditable;
            set => Set(ref _isEditable, value);
        }

        /// <summary>
        /// Validated as non-empty and at most 128 characters; names generated by the product
        /// constructor, such as Antivirus-GData, fit within that.
        /// </summary>
        [StringValueValidator(Name = "Name", NotEmpty = true, MaxLength = 128)]
        [ChangeObservation(ChangeObservationType.Property)]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool RealTimeProtection
        {
            get => _realTimeProtection;
            set => Set(ref _realTimeProtection, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool CloudBasedProtection
        {
            get => _cloudBasedProtection;
            set => Set(ref _cloudBasedProtection, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool SendLogsBack
        {
            get => _sendLogsBack;
            set => Set(ref _sendLogsBack, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool BeastActive
        {
            get => _beastActive;
            set => Set(ref _beastActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool DeepRayActive
        {
            get => _deepRayActive;
            set => Set(ref _deepRayActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IdleScanActive
        {
            get => _idleScanActive;
            set => Set(ref _idleScanActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool ShowTrayIcon
        {
            get => _showTrayIcon;
            set => Set(ref _showTrayIcon, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AutomaticSubmissionOfExamples
        {
            get => _automaticSubmissionOfExamples;
            set => Set(ref _automaticSubmissionOfExamples, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool TamperProtection
        {
            get => _tamperProtection;
            set => Set(ref _tamperProtection, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitoredFolderAccess
        {
            get => _monitoredFolderAccess;
            set => Set(ref _monitoredFolderAccess, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool UnprecedentedNotification
        {
            get => _unprecedentedNotification;
            set
            {
                // The cascade runs only when Set returns true, so assigning the value the field
                // already holds leaves the child flags as they are. Example: turning this from
                // false to true sets all three children to true, even one that had been switched
                // off. The children can still be changed one by one afterwards without touching
                // this flag.
                if (Set(ref _unprecedentedNotification, value))
                {
                    if (UnprecedentedNotification)
                    {
                        RecentActivityAndReviewResults = true;
                        FoundThreats = true;
                        FilesOrActivitiesAreBlocked = true;
                    }
                    else
                    {
                        RecentActivityAndReviewResults = false;
                        FoundThreats = false;
                        FilesOrActivitiesAreBlocked = false;
                    }
                }
            }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool RecentActivityAndReviewResults
        {
            get => _recentActivityAndReviewResults;
            set => Set(ref _recentActivityAndReviewResults, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool FoundThreats
        {
            get => _foundThreats;
            set => Set(ref _foundThreats, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool FilesOrActivitiesAreBlocked
        {
            get => _filesOrActivitiesAreBlocked;
            set => Set(ref _filesOrActivitiesAreBlocked, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AccountProtectionNotifications
        {
            get => _accountProtectionNotifications;
            set
            {
                // Works like UnprecedentedNotification: a change of this switch copies its value
                // onto WindowsHelloIssues and DynamicLockProblems, and those two can be set on
                // their own afterwards.
                if (Set(ref _accountProtectionNotifications, value))
                {
                    if (AccountProtectionNotifications)
                    {
                        WindowsHelloIssues = true;
                        DynamicLockProblems = true;
                    }
                    else
                    {
                        WindowsHelloIssues = false;
                        DynamicLockProblems = false;
                    }
                }
            }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool WindowsHelloIssues
        {
            get => _windowsHelloIssues;
            set => Set(ref _windowsHelloIssues, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool DynamicLockProblems
        {
            get => _dynamicLockProblems;
            set => Set(ref _dynamicLockProblems, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool FirewallBlocked
        {
            get => _firewallBlocked;
            set
            {
                // A change copies the value onto all three firewall profile flags. Switching it
                // off, for example, also switches off DomainFirewall, PrivateFirewall and
                // Publicfirewall, which can then be turned back on one by one.
                if (Set(ref _firewallBlocked, value))
                {
                    if (FirewallBlocked)
                    {
                        DomainFirewall = true;
                        PrivateFirewall = true;
                        Publicfirewall = true;
                    }
                    else
                    {
                        DomainFirewall = false;
                        PrivateFirewall = false;
                        Publicfirewall = false;
                    }
                }
            }
        }


        [ChangeObservation(ChangeObservationType.Property)]
        public bool DomainFirewall
        {
            get => _domainFirewall;
            set => Set(ref _domainFirewall, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool PrivateFirewall
        {
            get => _privateFirewall;
            set => Set(ref _privateFirewall, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool Publicfirewall
        {
            get => _publicfirewall;
            set => Set(ref _publicfirewall, value);
        }

        /// <summary>
        /// Observed as a collection, unlike the plain properties; FromDto replaces the whole
        /// collection instead of editing the existing one.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Collection)]
        public BindableCollection<AssetManagementAntivirusPolicyExclusionDTO> Exclusions
        {
            get => _exclusions;
            set => Set(ref _exclusions, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public AntivirusProduct Product
        {
            get => _product;
            set => Set(ref _product, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AllowManualScan
        {
            get => _allowManualScan;
            set => Set(ref _allowManualScan, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool ExploitProtectionActive
        {
            get => _exploitProtectionActive;
            set => Set(ref _exploitProtectionActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AntiRansomActive
        {
            get => _antiRansomActive;
            set => Set(ref _antiRansomActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool KeyboardGuardActive
        {
            get => _keyboardGuardActive;
            set => Set(ref _keyboardGuardActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AmsiActive
        {
            get => _amsiActive;
            set => Set(ref _amsiActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool OutlookActive
        {
            get => _outlookActive;
            set => Set(ref _outlookActive, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool PasswordProtected
        {
            get => _passwordProtected;
            set => Set(ref _passwordProtected, value);
        }

        /// <summary>
        /// Holds the plain text while the policy is edited. It is encrypted only when ToDto builds
        /// the DTO, and Clone copies it as plain text.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public AntivirusFileDetectionHandling FileDetectionHandling
        {
            get => _fileDetectionHandling;
            set => Set(ref _fileDetectionHandling, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool EmailProtectionEnabled
        {
            get => _emailProtectionEnabled;
            set => Set(ref _emailProtectionEnabled, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IncomingEmailCheckAttachReport
        {
            get => _incomingEmailCheckAttachReport;
            set => Set(ref _incomingEmailCheckAttachReport, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IncomingEmailCheckReceivedEmail
        {
            get => _incomingEmailCheckReceivedEmail;
            set => Set(ref _incomingEmailCheckReceivedEmail, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IncomingEmailCheckUnreadEmail
        {
            get => _incomingEmailCheckUnreadEmail;
            set => Set(ref _incomingEmailCheckUnreadEmail, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorSmtpPortEnabled
        {
            get => _monitorSmtpPortEnabled;
            set => Set(ref _monitorSmtpPortEnabled, value);
        }

        /// <summary>
        /// Nullable, and copied to and from the DTO without any range check.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? MonitorSmtpPort
        {
            get => _monitorSmtpPort;
            set => Set(ref _monitorSmtpPort, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorSmtpPortAvoidTimeout
        {
            get => _monitorSmtpPortAvoidTimeout;
            set => Set(ref _monitorSmtpPortAvoidTimeout, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorImapPortEnabled
        {
            get => _monitorImapPortEnabled;
            set => Set(ref _monitorImapPortEnabled, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? MonitorImapPort
        {
            get => _monitorImapPort;
            set => Set(ref _monitorImapPort, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorImapPortAvoidTimeout
        {
            get => _monitorImapPortAvoidTimeout;
            set => Set(ref _monitorImapPortAvoidTimeout, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorPop3PortEnabled
        {
            get => _monitorPop3PortEnabled;
            set => Set(ref _monitorPop3PortEnabled, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? MonitorPop3Port
        {
            get => _monitorPop3Port;
            set => Set(ref _monitorPop3Port, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool MonitorPop3PortAvoidTimeout
        {
            get => _monitorPop3PortAvoidTimeout;
            set => Set(ref _monitorPop3PortAvoidTimeout, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool EmailProtectionNotifyUser
        {
            get => _emailProtectionNotifyUser;
            set => Set(ref _emailProtectionNotifyUser, value);
        }

        /// <summary>
        /// Chosen separately from ScanEngine; the GData defaults set both to EngineA.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataEngine EmailProtectionEngine
        {
            get => _emailProtectionEngine;
            set => Set(ref _emailProtectionEngine, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public GDataEngine ScanEngine
        {
            get => _scanEngine;
            set => Set(ref _scanEngine, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool BeastNotifyUser
        {
            get => _beastNotifyUser;
            set => Set(ref _beastNotifyUser, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool OutgoingEmailEnabled
        {
            get => _outgoingEmailEnabled;
            set => Set(ref _outgoingEmailEnabled, value);
        }


        [ChangeObservation(ChangeObservationType.Property)]
        public bool OutgoingEmailAttachReport
        {
            get => _outgoingEmailAttachReport;
            set => Set(ref _outgoingEmailAttachReport, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool OutgoingEmailEngineVersionInReport
        {
            get => _outgoingEmailEngineVersionInReport;
            set => Set(ref _outgoingEmailEngineVersionInReport, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool OutgoingEmailVirusNewsInReport
        {
            get => _outgoingEmailVirusNewsInReport;
            set => Set(ref _outgoingEmailVirusNewsInReport, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IsWebContentControlActive
        {
            get => _isWebContentControlActive;
            set => Set(ref _isWebContentControlActive, value);
        }

        /// <summary>
        /// Non-nullable here although the DTO's value is nullable; FromDto maps null to the default
        /// value.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataWebContentCategory ContentCategory
        {
            get => _contentCategory;
            set => Set(ref _contentCategory, value);
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<string> Exceptions
        {
            // Replaced as a whole by FromDto and filled item by item by Clone.
            get => _exceptions;
            set => Set(ref _exceptions, value);
        }

        /// <summary>
        /// All Conditional Assignments how should be monitored
        /// </summary>
        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonConditionalAssignment> Assignments
        {
            // Not read by ToDto or FromDto; filled only by the constructors and by Clone, which
            // resets the copied ids.
            get => _assignments;
            set => Set(ref _assignments, value);
        }

        /// <summary>
        /// whether the WebContentControl is turned on or off
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public GDataWebContentControlStatus? Status
        {
            // Nullable and passed to and from the DTO as it is, so null survives a round trip,
            // unlike CanUserReportBlockedWebSites.
            get => _status;
            set => Set(ref _status, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool CanUserReportBlockedWebSites
        {
            get => _canUserReportBlockedWebSites;
            set => Set(ref _canUserReportBlockedWebSites, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int Priority
        {
            // Copied to and from the DTO and into clones without any range or uniqueness check.
            get => _priority;
            set => Set(ref _priority, value);
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<AssetManagementAntivirusPolicyScan> Scans
        {
            // May be null only on an instance built by the parameterless constructor and never
            // given scans; ToDto handles that, but Clone enumerates it.
            get => _scans;
            set => Set(ref _scans, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool GuardNotifyUser
        {
            get => _guardNotifyUser;
            set => Set(ref _guardNotifyUser, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool AmsiNotifyUser
        {
            get => _amsiNotifyUser;
            set => Set(ref _amsiNotifyUser, value);
        }


        [ChangeObservation(ChangeObservationType.Property)]
        public bool AntiRansomNotifyUser
        {
            get => _antiRansomNotifyUser;
            set => Set(ref _antiRansomNotifyUser, value);
        }


        [ChangeObservation(ChangeObservationType.Property)]
        public bool ExploitProtectionNotifyUser
        {
            get => _exploitProtectionNotifyUser;
            set => Set(ref _exploitProtectionNotifyUser, value);
        }

        /// <summary>
        /// Builds a copy through the parameterless constructor and an object initializer. The
        /// initializer runs the property setters in the order written, so each master switch is
        /// assigned before its children and they keep this policy's values. The policy's own I3D is
        /// kept, while every copied exclusion, scan and assignment gets I3D 0, so no item in the
        /// copy shares its id with an item of the source. _allowedCustomerI3Ds is readonly and is
        /// not copied, and SetUnchanged is not called on the copy.
        /// </summary>
        public object Clone()
        {
            // Each collection starts empty here and is filled by the loops below, so the copy
            // never shares a collection instance with this policy.
            AssetManagementAntivirusPolicy copy = new AssetManagementAntivirusPolicy
            {
                I3D = I3D,
                Name = Name,
                RealTimeProtection = RealTimeProtection,
                CloudBasedProtection = CloudBasedProtection,
                SendLogsBack = SendLogsBack,
                BeastActive = BeastActive,
                DeepRayActive = DeepRayActive,
                IdleScanActive = IdleScanActive,
                ShowTrayIcon = ShowTrayIcon,
                AutomaticSubmissionOfExamples = AutomaticSubmissionOfExamples,
                TamperProtection = TamperProtection,
                MonitoredFolderAccess = MonitoredFolderAccess,
                UnprecedentedNotification = UnprecedentedNotification,
                RecentActivityAndReviewResults = RecentActivityAndReviewResults,
                FoundThreats = FoundThreats,
                FilesOrActivitiesAreBlocked = FilesOrActivitiesAreBlocked,
                AccountProtectionNotifications = AccountProtectionNotifications,
                WindowsHelloIssues = WindowsHelloIssues,
                DynamicLockProblems = DynamicLockProblems,
                FirewallBlocked = FirewallBlocked,
                DomainFirewall = DomainFirewall,
                PrivateFirewall = PrivateFirewall,
                Publicfirewall = Publicfirewall,
                AllowManualScan = AllowManualScan,
                ExploitProtectionActive = ExploitProtectionActive,
                AntiRansomActive = AntiRansomActive,
                KeyboardGuardActive = KeyboardGuardActive,
                AmsiActive = AmsiActive,
                OutlookActive = OutlookActive,
                PasswordProtected = PasswordProtected,
                Password = Password,
                Product = Product,
                FileDetectionHandling = FileDetectionHandling,
                EmailProtectionEnabled = EmailProtectionEnabled,
                IncomingEmailCheckAttachReport = IncomingEmailCheckAttachReport,
                IncomingEmailCheckReceivedEmail = IncomingEmailCheckReceivedEmail,
                IncomingEmailCheckUnreadEmail = IncomingEmailCheckUnreadEmail,
                MonitorSmtpPortEnabled = MonitorSmtpPortEnabled,
                MonitorSmtpPort = MonitorSmtpPort,
                MonitorSmtpPortAvoidTimeout = MonitorSmtpPortAvoidTimeout,
                MonitorImapPortEnabled = MonitorImapPortEnabled,
                MonitorImapPort = MonitorImapPort,
                MonitorImapPortAvoidTimeout = MonitorImapPortAvoidTimeout,
                MonitorPop3PortEnabled = MonitorPop3PortEnabled,
                MonitorPop3Port = MonitorPop3Port,
                MonitorPop3PortAvoidTimeout = MonitorPop3PortAvoidTimeout,
                EmailProtectionNotifyUser = EmailProtectionNotifyUser,
                EmailProtectionEngine = EmailProtectionEngine,
                ScanEngine = ScanEngine,
                BeastNotifyUser = BeastNotifyUser,
                OutgoingEmailEnabled = OutgoingEmailEnabled,
                OutgoingEmailAttachReport = OutgoingEmailAttachReport,
                OutgoingEmailEngineVersionInReport = OutgoingEmailEngineVersionInReport,
                OutgoingEmailVirusNewsInReport = OutgoingEmailVirusNewsInReport,
                IsWebContentControlActive = IsWebContentControlActive,
                ContentCategory = ContentCategory,
                Status = Status,
                CanUserReportBlockedWebSites = CanUserReportBlockedWebSites,
                Priority = Priority,
                GuardNotifyUser = GuardNotifyUser,
                AmsiNotifyUser = AmsiNotifyUser,
                AntiRansomNotifyUser = AntiRansomNotifyUser,
                ExploitProtectionNotifyUser = ExploitProtectionNotifyUser,
                IsEditable = IsEditable,

                Exclusions = new BindableCollection<AssetManagementAntivirusPolicyExclusionDTO>(),
                Exceptions = new ObservableCollection<string>(),
                Scans = new ObservableCollection<AssetManagementAntivirusPolicyScan>(),
                Assignments = new ObservableCollection<MonConditionalAssignment>()
            };

            foreach (var exclusion in Exclusions)
            {
                // Each exclusion is cloned through the generic Clone extension, then its I3D is
                // set to 0 so it does not carry the source item's id.
                var copyExclusion = exclusion.Clone<AssetManagementAntivirusPolicyExclusionDTO>();
                copyExclusion.I3D = 0;
                copy.Exclusions.Add(copyExclusion);
            }

            foreach (var antivirusPolicyException in Exceptions)
            {
                // Strings are immutable, so adding the same instances still gives an independent
                // list.
                copy.Exceptions.Add(antivirusPolicyException);
            }


            foreach (var antivirusPolicyScan in Scans)
            {
                // The as cast gives null if Clone returns another type, and the I3D assignment
                // below would then throw NullReferenceException.
                var sc = antivirusPolicyScan.Clone() as AssetManagementAntivirusPolicyScan;

                sc.I3D = 0;

                copy.Scans.Add(sc);
            }

            foreach (var antivirusPolicyAssignment in Assignments)
            {
                var asg = antivirusPolicyAssignment.Clone() as MonConditionalAssignment;
                
                // Both the assignment's own id and its ParentObjectI3D are cleared, so the copied
                // assignment is linked to the source policy through neither id.
                asg.I3D = 0;
                asg.ParentObjectI3D = 0;

                copy.Assignments.Add(asg);
            }



            // Returned as object to satisfy ICloneable; callers cast it back to
            // AssetManagementAntivirusPolicy.
            return copy;
        }
    }
}
