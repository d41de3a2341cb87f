/*
 * Shows one monitored device as a navigation-tree node. Initialize takes the device record and
 * optional remote-support data, picks an icon, builds the description and context menu, then
 * queries the agent's permanent login token to add an online or offline note. Most menu actions
 * pass the device id or record to the shared context-menu helper or a service. Script entries
 * instead build and save a one-shot script job. The restart flag and the dashboard view model are
 * both created lazily on first read, and both read Device, so Initialize must run before the node
 * is shown or expanded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.RMMSetting;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Helper;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.PolicyDeactivation;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer;
using System.Diagnostics.CodeAnalysis;
using System.Management;
using System.Windows.Forms;
using static Bradefen.Interfaces.DocuBoard.MonScripts.MonScriptType;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.Monitoring.PermanentToken;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using static Bradefen.Interfaces.RMMMonitoring.Jobs.MonJobType;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer.Helper;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers
{
    /// <summary>
    /// Device stays null until Initialize assigns it, and nearly every member, including the menu's
    /// action lambdas, dereferences it.
    /// </summary>
    public class MonDeviceTreeItemViewModel : TreeItemViewModel
    {
        private readonly IWindowManager _windowManager;
        private readonly IMessageManager _messageManager;
        private readonly IMonitoringDeviceService _monitoringDeviceService;
        private readonly IMonJobService _monJobService;
        private readonly IAssetManagementMonScriptService _monScriptService;
        private readonly IAuthenticationHandler _authenticationHandler;
        private readonly Abstractions.IReportManager _reportManager;
        private readonly BL.Database.Contracts.ILocalInformationStorageService _localInformationStorageService;
        private readonly Services.IJobScriptParameterService _jobScriptParameterService;
       
        /// <summary>
        /// Matched as substrings against the lower-cased DeviceClass in Initialize; a class
        /// containing either word gets the server icon.
        /// </summary>
        private const string Servers = "server";
        private const string Virtualized = "virtual";

        /// <summary>
        /// Shared by every node of this type; the static constructor loads and freezes them once.
        /// </summary>
        protected static BitmapImage ServerIcon;
        protected static BitmapImage WorkstationIcon;
        protected static BitmapImage LaptopIcon;


        /// <summary>
        /// Created on the first read of ContentViewModel and reused after that.
        /// </summary>
        private MonDeviceDashboardViewModel _contentViewModel;
        private AssetManagementDeviceTreeInformationDTO _device;
        private string _osString;
        private bool _hasImportFiles;
        private List<AssetManagementThirdPartyImportDTO> _thirdPartyImports;
        private SupRemoInformationDTO _supRemoInformation;
        private SupRemoSettingsDTO _supRemoSettings;
        /// <summary>
        /// Holds (warning, error) minutes from the monitoring settings and is cached per node after
        /// the first agent check; CheckAgent only uses the second value.
        /// </summary>
        private (int, int)? _lastContactSettings;

        private string _description;
        private readonly Monitoring.Helper.IContextMenuHelper _contextMenuHelper;

        /// <summary>
        /// Null means the restart status has not been loaded yet, so the first read of
        /// HasRestartScheduled starts the load.
        /// </summary>
        private bool? _hasRestartScheduled;
        /// <summary>
        /// Set while a restart-status load runs, so repeated reads do not start overlapping loads.
        /// </summary>
        private bool _restartStatusLoading;

        public MonDeviceTreeItemViewModel(IEventAggregator eventAggregator,
            IWindowManager windowManager,
            IMessageManager messageManager,
            IMonitoringDeviceService monitoringDeviceService,
            IMonJobService monJobService,
            IAssetManagementMonScriptService monScriptService,
            IAuthenticationHandler authenticationHandler,
            Abstractions.IReportManager reportManager, 
            BL.Database.Contracts.ILocalInformationStorageService localInformationStorageService,
            Monitoring.Helper.IContextMenuHelper contextMenuHelper, Services.IJobScriptParameterService jobScriptParameterService) : base(eventAggregator)
        {
            _windowManager = windowManager;
            _messageManager = messageManager;
            _monitoringDeviceService = monitoringDeviceService;
            _monJobService = monJobService;
            _monScriptService = monScriptService;
            _authenticationHandler = authenticationHandler;
            // The license requirement is registered on the handler before the menu is built, and
            // HasLicense is checked during menu building.
            _authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanPro);
            // Default icon, kept until Initialize replaces it based on the device class.
            Image = ResourceLinks.Windows.GetCachedImage();
            // Starts as an empty list rather than null, so bindings can enumerate it before any
            // imports are set.
            ThirdPartyImports = new List<AssetManagementThirdPartyImportDTO>();
            _reportManager = reportManager;
            _contextMenuHelper = contextMenuHelper;
            _localInformationStorageService = localInformationStorageService;
            _jobScriptParameterService = jobScriptParameterService;
        }

        static MonDeviceTreeItemViewModel()
        {
            // The images come from fixed resource links and are shared by all instances.
            ServerIcon = new BitmapImage(ResourceLinks.SquidInkServer);
            // A frozen BitmapImage is read-only and can be used from any thread, which lets one
            // image serve every node.
            ServerIcon.Freeze();
            WorkstationIcon = new BitmapImage(ResourceLinks.SquidInkWorkstation);
            WorkstationIcon.Freeze();
            LaptopIcon = new BitmapImage(ResourceLinks.SquidInkLaptop);
            LaptopIcon.Freeze();
        }

        public override object ContentViewModel
        {
            get
            {
                // The dashboard is created on first access, and Initialize is started without
                // being awaited or cancellable, so the getter returns before the dashboard has
                // loaded. This read throws if Device is still null.
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<MonDeviceDashboardViewModel>();
                    _contentViewModel.Initialize(Device.I3D, Device.CustomerI3D, Device.ShortName, Device.DeviceClass, CancellationToken.None).Forget();
                }

                return _contentViewModel;
            }
            protected set
            {
                // Any value that is not a MonDeviceDashboardViewModel leaves the field null, and
                // the next get then creates a new dashboard.
                _contentViewModel = value as MonDeviceDashboardViewModel;
            }
        }

        /// <summary>
        /// Reads Device, so it throws until Initialize has set a device.
        /// </summary>
        public override string DisplayText => Device.ShortName;

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get => _device;
            private set
            {
                // DisplayText is derived from Device.ShortName, so the change notification is
                // raised for DisplayText rather than for Device.
                _device = value;
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string OsString
        {
            get => _osString;
            // Each non-blank assignment appends ", <trimmed OS>" to the current Description
            // instead of replacing an earlier OS text. A blank value is stored but leaves
            // Description unchanged.
            set
            {
                _osString = value;

                if (!string.IsNullOrWhiteSpace(_osString))
                {
                    Description += $", {_osString.Trim()}";
                }
            }
        }

        public bool HasImportFiles
        {
            get => _hasImportFiles;
            set => Set(ref _hasImportFiles, value);
        }

        public List<AssetManagementThirdPartyImportDTO> ThirdPartyImports
        {
            get => _thirdPartyImports;
            set => Set(ref _thirdPartyImports, value);
        }

        public bool HasRestartScheduled
        {
            get
            {
                // Returns the cached value once loaded. During a load it returns false, because an
                // unloaded nullable reads as its default.
                if (_hasRestartScheduled.HasValue || _restartStatusLoading)
                    return _hasRestartScheduled.GetValueOrDefault();

                // The flag is set before the load starts, so a read triggered by the load's own
                // change notification cannot start a second load.
                _restartStatusLoading = true;
                // Runs without being awaited. The first read therefore answers false, and the real
                // value arrives later through the setter's change notification.
                LoadRestartStatusAsync().Forget();

                return _hasRestartScheduled.GetValueOrDefault();
            }
            set
            {
                _hasRestartScheduled = value;
                // The notification makes bindings and menu CanExecute checks read the getter
                // again, which now returns the cached value.
                NotifyOfPropertyChange();
            }
        }

        private async Task LoadRestartStatusAsync()
        {
            try
            {
                // Requests only activated jobs, including device-level jobs, for this device.
                var jobsResult = await _monJobService.GetMonJobs(new MonJobFilter
                {
                    DeviceI3Ds = Device.I3D.ObjectToList(),
                    OnlyActivatedJobs = true,
                    LoadDeviceJobs = true
                });

                // Handles a null result and keeps only restart jobs of this exact device. The
                // service filter alone is not relied on for that.
                var restartJobs = (jobsResult?.EmptyIfNull() ?? Enumerable.Empty<MonJobDTO>())
                    .Where(x => x.DeviceI3D == Device.I3D && x.JobType == MonJobType.Restart)
                    .ToList();

                // A restart counts as scheduled only if some restart job has a timing setting
                // whose start lies in the future. For example, a job starting in five minutes sets
                // true, and one that started an hour ago does not.
                HasRestartScheduled = restartJobs.Any(job =>
                    job.TimingSetting != null &&
                    job.TimingSetting.StartTime > DateTime.Now);
            }
            catch
            {
                // On any failure the cached value becomes false, so later reads return false and
                // do not start another load.
                _hasRestartScheduled = false;
            }
            finally
            {
                // Cleared in all cases, which lets a later read reload only if the value was never
                // set.
                _restartStatusLoading = false;
            }
        }

        /// <summary>
        /// Must be called once before the node is used. It returns the same instance so callers can
        /// await and add it in one expression.
        /// </summary>
        public async Task<MonDeviceTreeItemViewModel> Initialize(
            AssetManagementDeviceTreeInformationDTO device,
            SupRemoInformationDTO supRemoInformation = null,
            SupRemoSettingsDTO supRemoSettings = null,
            List<MonScriptCategoryDTO> scriptCategoryDtos = null)
        {
            Device = device;
            _supRemoInformation = supRemoInformation;
            _supRemoSettings = supRemoSettings;

            // Example: info with I3D 7 that is not installed and not set for uninstallation gives
            // HasSupRemoConfig true and HasSupRemo false. With no info at all, every flag below is
            // false.
            HasSupRemoConfig = _supRemoInformation?.I3D > 0 && _supRemoInformation?.Installed == false && _supRemoInformation.SetForUninstallation != true;
            // Installed counts only when neither an uninstallation nor a repair is pending, so at
            // most one of HasSupRemo and HasSupRemoRepair is true.
            HasSupRemo = _supRemoInformation?.Installed == true && _supRemoInformation.SetForUninstallation != true && _supRemoInformation.SetForRepair != true;
            HasSupRemoUninstall = _supRemoInformation?.SetForUninstallation == true;
            HasSupRemoRepair = _supRemoInformation?.SetForRepair == true;

            // The server check comes first. A virtual laptop, for example a class of "Virtual
            // Machine", gets the server icon even when IsLaptop is true. A null DeviceClass throws
            // here.
            if (device.DeviceClass.ToLower().Contains(Servers) || device.DeviceClass.ToLower().Contains(Virtualized))
            {
                Image = ServerIcon;
            }
            else if (device.IsLaptop)
            {
                Image = LaptopIcon;
            }
            else
            {
                Image = WorkstationIcon;
            }

            // Starts the description as "<device id text><I3D>[, <user>]". CheckAgent and OsString
            // later append to this string.
            Description = LocalizedStrings.WindowsSystemTreeItemViewModel_Description_Geräte_ID__ + this.Device.I3D.ToString() + (string.IsNullOrWhiteSpace(this.Device.UserName) ? string.Empty : ", " + this.Device.UserName.Trim());
            // The menu is built once here. Conditions read at build time, such as last contact,
            // license and login kind, are frozen into the menu until the node is recreated.
            GenerateContextMenu(scriptCategoryDtos);
            HasImportFiles = false;

            // Awaited, so the task Initialize returns finishes only after the agent status has
            // been appended to the description.
            await CheckAgent(device.DeviceGuid, device.CustomerI3D);

            return this;
        }

        private void GenerateContextMenu(List<MonScriptCategoryDTO> scriptCategoryDtos)
        {
           List<MenuItemViewModel> checkSubMenu = new List<MenuItemViewModel>();
            checkSubMenu.Add(new MenuItemViewModel(DeleteCheckResultsSync, () => true, LocalizedStrings.MonDeviceDashboardViewModel_Delete_CheckLöschen, new BitmapImage(ResourceLinks.MonDelete16)));
           checkSubMenu.Add(new MenuItemViewModel(CleanOldCheckResultsSync, () => true, LocalizedStrings.CheckergebnisseBereinigen, new BitmapImage(ResourceLinks.MonCleanDevice)));
           checkSubMenu.Add(new MenuItemViewModel(AddOkSync, () => true, LocalizedStrings.dxb_BarButtonItem_Content, new BitmapImage(ResourceLinks.MonCheckOk)));
           // Has no CanExecute function, unlike the three entries above it.
           checkSubMenu.Add(new MenuItemViewModel(SetDeviceForImmediateExecution, LocalizedStrings.MonDeviceTreeItemViewModel_AlleChecksSofortAusführen, new BitmapImage(ResourceLinks.AddCheck)));
            ContextMenu.Add(new MenuItemViewModel(
                LocalizedStrings.Checks,
                new BitmapImage(ResourceLinks.MonCheckOk),
                checkSubMenu));

            // The right check blocks synchronously through AsyncContext.Run and runs again each
            // time the menu queries whether the entry is enabled.
            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync, () => AsyncContext.Run(() => _authenticationHandler.HasRight(25010001)).IsSuccess, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
            // Support logins do not get customer reassignment, restart, delete, maintenance mode,
            // SupRemo management or script entries.
            if (TicketManager.LoginKind != WebLoginType.SupportLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(SelectNewCustomer, () => true, LocalizedStrings.Neuen_Kunden_auswaehlen, new BitmapImage(ResourceLinks.Customer)));
            }

            List<MenuItemViewModel> restartsSubMenu = new List<MenuItemViewModel>();
            restartsSubMenu.Add(
                new MenuItemViewModel(
                    OpenRestartPanel,
                    LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart_konfigurieren,
                    new BitmapImage(ResourceLinks.MonRestart16)));
            // Enabled only while HasRestartScheduled is true. The first time the menu queries it,
            // the lazy restart-status load starts.
            restartsSubMenu.Add(
                new MenuItemViewModel(
                    AbortRestartScheduling,
                    () => HasRestartScheduled,
                    LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Geplanten_Neustart_abbrechen,
                    new BitmapImage(ResourceLinks.MonRestartRed16)));

            if (TicketManager.LoginKind != WebLoginType.SupportLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(
                    LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart,
                    new BitmapImage(ResourceLinks.MonRestart16),
                    restartsSubMenu));
            }

            // Inventory is enabled only if the device reported within the last ten minutes at
            // build time. For example, a last contact 12 minutes ago adds the same entry
            // permanently disabled.
            if (Device.LastContact > DateTime.Now.AddMinutes(-10))
            {
                ContextMenu.Add(new MenuItemViewModel(FastInventory, LocalizedStrings.WindowsSystemTreeItemViewModel_InventoryNow, ResourceLinks.Images.MonActivityFeedInventory));
            }
            else
            {
                ContextMenu.Add(new MenuItemViewModel(FastInventory, () => false, LocalizedStrings.WindowsSystemTreeItemViewModel_InventoryNow, ResourceLinks.Images.MonActivityFeedInventory));
            }

            if (TicketManager.LoginKind != WebLoginType.SupportLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDevice, () => true, LocalizedStrings.Löschen, new BitmapImage(ResourceLinks.Löschen)));
            }
            
            ContextMenu.Add(new MenuItemViewModel(CreateReport, () => true, LocalizedStrings.WindowsSystemTreeItemViewModel_GenerateContextMenu_ReportEinzelneMaschine, ResourceLinks.Images.Report));

            // Reporting-only devices, smartphones and tablets get no remote desktop entry.
            if (Device != null && Device.DeviceClass != DeviceClasses.Berichtswesen && Device.DeviceClass != DeviceClasses.Smartphone && Device.DeviceClass != DeviceClasses.Tablet)
            {
                ContextMenu.Add(new MenuItemViewModel(ConnectRdp, () => true, LocalizedStrings.DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden, ResourceLinks.Images.ApplicationServer));
            }

            if (TicketManager.LoginKind != WebLoginType.SupportLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(ActivateServiceMode, LocalizedStrings.CustomerResultsOverviewView_WartungsmodusAktivierenDeaktivieren, new BitmapImage(ResourceLinks.Settings)));
            }

            // Both DirectNow entries need a license. The Plus session is also limited to desktops
            // and servers.
            if(_authenticationHandler.HasLicense)
            {
                ContextMenu.Add(new MenuItemViewModel(OpenDirectNowConnection, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_DirectNow_RealTime_Verbindung_starten, new BitmapImage(ResourceLinks.DirectNowIcon16X16)));
            }

            if (_authenticationHandler.HasLicense)
            {
                if (Device.DeviceClass == DeviceClasses.Desktop || Device.DeviceClass == DeviceClasses.Server)
                {
                    ContextMenu.Add(new MenuItemViewModel(StartDirectNowPlusConnection, LocalizedStrings.DirectNowPlus_Session_starten, new BitmapImage(ResourceLinks.DirectNowPlusInverted32X32)));
                }
            }

            // Locally stored remote-tool choices; their nullable flags must be explicitly true to
            // add the SupRemo and TeamViewer entries below.
            TeamviewerSettings teamviewerSettings = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();

            // This comparison is case-sensitive, while the server upgrade entry further down
            // compares case-insensitively.
            if (Device.DeviceClass.Equals(DeviceClasses.Desktop) || Device.DeviceClass.Equals(DeviceClasses.Server))
            {
                // All desktops get the G DATA entries; servers get them only when their recorded
                // antivirus product is Esets.
                if (Device.DeviceClass.Equals(DeviceClasses.Desktop) || Device.Antivirus == AntivirusProduct.Esets)
                {
                    ContextMenu.Add(new MenuItemViewModel(AddUninstallGDataJob, LocalizedStrings.MonDeviceTreeItemViewModel_AddUninstallGDataMenuItem_G_DATA_deinstallieren, new BitmapImage(ResourceLinks.GDataLogo)));

                    ContextMenu.Add(new MenuItemViewModel(() => DeactivateGDataPolicy().Forget(), LocalizedStrings.GDataTemporaryDeactivate, new BitmapImage(ResourceLinks.GDataLogo)));
                }

                if (Device.DeviceClass.Equals(DeviceClasses.Server, StringComparison.InvariantCultureIgnoreCase))
                {
                    ContextMenu.Add(new MenuItemViewModel(ElevateDeviceToServer, () => AsyncContext.Run(() => _authenticationHandler.HasRight(20800083)).IsSuccess,  LocalizedStrings.WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Gerät_zu_Server_umwandeln, new BitmapImage(ResourceLinks.Server)));
                }

                List<MenuItemViewModel> submenu = new List<MenuItemViewModel>();
                // Evaluated once at build time. The configure entry below keeps this value even if
                // rights change later.
                bool hasRightChangePassword =
                    AsyncContext
                        .Run(() => _authenticationHandler.HasRight(20800060))
                        .IsSuccess && Features.SupRemo;
                submenu.Add(new MenuItemViewModel(InstallSupRemoRemoteAgent, () => hasRightChangePassword, LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_SupRemo_konfigurieren, ResourceLinks.Images.SupRemoLogo));
                // Enabled only while the current SupRemo information reports installed. It is
                // re-read on each query, so updates from the configure dialog apply.
                submenu.Add(new MenuItemViewModel(RepairSupRemoControl, CanRepairSupRemo(), LocalizedStrings.RepairSupremo,
                    ResourceLinks.Images.SupRemoLogoRepair));
                // Unlike the configure entry, this right is checked again on every CanExecute
                // query.
                submenu.Add(new MenuItemViewModel(CreateMultipleSupRemoConfigs, () => Features.SupRemo && AsyncContext.Run(() => _authenticationHandler.HasRight(20800087)).IsSuccess, LocalizedStrings.SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten, ResourceLinks.Images.SupRemoLogo));

               

                // The SupRemo submenu is added only for non-support logins whose local setting is
                // true. Otherwise the submenu built above is discarded.
                if (TicketManager.LoginKind != WebLoginType.SupportLogin)
                {
                    if (teamviewerSettings.Supremo.HasValue)
                    {
                        if (teamviewerSettings.Supremo.Value)
                        {
                            ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten, ResourceLinks.Images.SupRemoLogo, submenu));
                        }
                    }
                }
            }

            // The session start entry also covers reporting devices and does not depend on the
            // login kind.
            if (Device.DeviceClass.Equals(DeviceClasses.Desktop) || Device.DeviceClass.Equals(DeviceClasses.Server) || Device.DeviceClass.Equals(DeviceClasses.Berichtswesen))
            {
                if (teamviewerSettings.Supremo.HasValue)
                {
                    if (teamviewerSettings.Supremo.Value)
                    {
                        // Evaluated once and captured in the CanExecute closure built by
                        // CanExecuteStartRemoteControlSession.
                        bool hasRightSupremoDownload = AsyncContext
                                                           .Run(() => _authenticationHandler.HasRight(20800059))
                                                           .IsSuccess && Features.SupRemo;
                        ContextMenu.Add(new MenuItemViewModel(StartRemoteControlSession, CanExecuteStartRemoteControlSession(hasRightSupremoDownload), LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Start_SupRemo_session, ResourceLinks.Images.SupRemoLogo));
                    }
                }
            }

            if (teamviewerSettings.Teamviewer.HasValue)
            {
                // Requires both the local TeamViewer setting and the TeamViewer feature flag.
                if (teamviewerSettings.Teamviewer.Value && Features.Teamviewer)
                {
                    ContextMenu.Add(new MenuItemViewModel(StartTeamviewerSession, CanExecuteStartTeamviewerSession(), LocalizedStrings.ListViewView_StartTeamviewerConnection, ResourceLinks.Images.TeamViewerLogo));
                }
            }

            // An early return here also skips the note entry at the end. Support logins and
            // devices without script categories get no Skripte or note entry.
            if ((TicketManager.LoginKind == WebLoginType.SupportLogin) || !scriptCategoryDtos.EmptyIfNull().Any())
            {
                return;
            }

            List<MenuItemViewModel> scriptsMenu = new List<MenuItemViewModel>();

            // Only runs with a non-empty category list, because the early return above handles
            // null and empty.
            foreach (MonScriptCategoryDTO category in scriptCategoryDtos)
            {
                List<MenuItemViewModel> catSubmenu = new List<MenuItemViewModel>();

                foreach (MonScriptDTO script in category.MonScripts)
                {
                    // Includes PowerShell-type scripts only for smartphone or reporting device
                    // classes.
                    bool isPowerShellScriptOnServer = script.ScriptType == PowerShell && (Device.DeviceClass == DeviceClasses.Smartphone || Device.DeviceClass == DeviceClasses.Berichtswesen);

                    // Default-type scripts are included for servers and desktops. For example, on
                    // a desktop a Default script is listed and a PowerShell script is not, and on
                    // a smartphone the reverse is true.
                    if (isPowerShellScriptOnServer || (script.ScriptType == Default && (Device.DeviceClass == DeviceClasses.Server || Device.DeviceClass == DeviceClasses.Desktop)))
                    {
                        // The foreach variable is a fresh variable on each iteration, so each menu
                        // entry runs its own script.
                        catSubmenu.AddSorted(new MenuItemViewModel(
                                () => ExecuteJobScript(script).Forget(),
                                script.Name,
                                new BitmapImage(script.ScriptType == Default
                                    ? ResourceLinks.MonPowerShellIcon16
                                    : ResourceLinks.MonScriptIcon)),
                            x => x.Name, false);
                    }
                }

                // Categories where no script matched the device class are left out, which can
                // leave the Skripte menu empty.
                if (catSubmenu.Any())
                {
                    scriptsMenu.AddSorted(new MenuItemViewModel(category.Name, new BitmapImage(ResourceLinks.PowershellCategory), catSubmenu), x => x.Name, false);
                }
            }

            ContextMenu.Add(new MenuItemViewModel(LocalizedStrings.MonDeviceTreeItemViewModel_Initialize_Skripte, new BitmapImage(Device.DeviceClass == DeviceClasses.Desktop || Device.DeviceClass == DeviceClasses.Server ? ResourceLinks.MonPowerShellIcon16 : ResourceLinks.MonScriptIcon), scriptsMenu));
            // Reached only when script categories exist and the login is not a support login.
            ContextMenu.Add(new MenuItemViewModel(EditComment, () => true, LocalizedStrings.AllCustomerDeviceView_Note, new BitmapImage(ResourceLinks.Notiz)));
        }
        
        /// <summary>
        /// Passes the whole device record to the helper.
        /// </summary>
        private void FastInventory()
        {
            _contextMenuHelper.FastInventory(Device);
        }

        private async Task ExecuteJobScript(MonScriptDTO script)
        {
            // Parameters are resolved for this script and this device, so device-specific values
            // are filled in before the user sees them.
            var monScriptParameters = await _monScriptService.GetScriptParametersByFilterResolved(new MonScriptParameterResolvedFilter { MonScriptParameterFilter = new MonScriptParameterFilter { ScriptI3Ds = script.I3D.ObjectToList() }, ObjectI3D = Device.I3D });

            // The parameter service receives the resolved values and the script name. A null
            // result ends here, so no job is created and no message is shown.
            var monJobScriptParameters = await _jobScriptParameterService.HandleScriptParametersAsync(monScriptParameters.Select(x => new MonScriptParameter(x)).ToList(), script.Name);
            if(monJobScriptParameters == null)
            {
                return;
            }

            // Return parameters are declared per script and copied unchanged into the job,
            // including their custom column link.
            List<MonScriptReturnParameterDTO> monScriptReturnParameters = await _monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter { ScriptI3Ds = script.I3D.ObjectToList() });

            ObservableCollection<MonJobScriptReturnParameter> monJobScriptReturnParameters = new ObservableCollection<MonJobScriptReturnParameter>();

            if (monScriptReturnParameters.Any())
            {
                monJobScriptReturnParameters.AddRange(monScriptReturnParameters.Select(x => new MonJobScriptReturnParameter() { ParameterName = x.ParameterName, ValueType = x.ValueType, AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D }));
            }

            // Builds a one-shot job named "<script><Space constant><device short name>" that
            // starts one minute after creation and targets only this device.
            var job = new MonJob
            {
                Name = script.Name + DocuBoardConstants.Space + Device.ShortName,
                JobType = MonJobType.Script,
                Script = new MonScript(script),
                TimingSetting = new TimingSetting
                {
                    Repeat = false,
                    StartTime = DateTime.Now.AddMinutes(1),
                },
                CommandValue = string.Empty,
                DeviceI3D = Device.I3D,
                MonScriptParameters = monJobScriptParameters,
                MonScriptReturnParameters = monJobScriptReturnParameters
            };

            // Saved without conditional assignments. A failed save is not checked, so the
            // confirmation below is shown whenever the call returns.
            await _monJobService.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
{
                new SaveMonJobRequest
                {
                    Job = job.ToDto(),
                    ConditionalAssignments = new List<MonConditionalAssignmentDTO>()
                }
            });

            // The message tells the user to look for the new job in the job center.
            _messageManager.Show(string.Format(LocalizedStrings.MonDeviceTreeItemViewModel_ExecuteJobScript_Der_Job_zur_Ausführung_des_Skripts__0__wurde_für_das_Gerät__1__angelegt__Sie_können_diesen_im_Jobcenter_einsehen_, script.Name, Device.ShortName), string.Empty, MessageBoxButton.OK, MessageBoxImage.None);
        }

        private void CreateMultipleSupRemoConfigs()
        {
            _contextMenuHelper.CreateMultipleSupRemoConfigs();
        }

        private void InstallSupRemoRemoteAgent()
        {
            // Reports the failure to the user and to the log instead of opening the dialog without
            // a device.
            if (Device == null)
            {
                _messageManager.ShowError(LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                DocuBoardLogging.DocuBoardBllLogger.Error(LocalizedStrings.WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_Device_is_null__);
                return;
            }

            var supRemoManagementViewModel = IoC.Get<SupRemoManagementViewModel>();
            
            // The dialog receives the own-password permission from the settings, which is false
            // when no settings were given.
            supRemoManagementViewModel.Initialize(Device.I3D, Device.CustomerI3D, _supRemoSettings?.AllowSetOwnPassword == true, _supRemoInformation,
                dto =>
                {
                    // The callback replaces the node's SupRemo information, so closures that read
                    // _supRemoInformation, like the session and repair CanExecute checks, see the
                    // new state.
                    _supRemoInformation = dto;

                    // Only HasSupRemoConfig is recomputed here; the other SupRemo flags keep the
                    // values set in Initialize. A null dto leaves the flag false.
                    HasSupRemoConfig = _supRemoInformation?.I3D > 0 && !_supRemoInformation.Installed;
                });

            // Not awaited, so the menu action returns while the window is still open.
            _ = _windowManager.ShowWindowAsync(supRemoManagementViewModel);
        }

        private void StartRemoteControlSession()
        {
            _contextMenuHelper.StartRemoteControlSession(Device, _supRemoInformation, _supRemoSettings);
        }

        private void StartTeamviewerSession()
        {
            _contextMenuHelper.StartTeamviewerSession(Device.TeamviewerClientId);
        }

        private void EditComment()
        {
            _contextMenuHelper.EditComment(_device.CustomerI3D, _device.I3D);
        }

        private void RepairSupRemoControl()
        {
            _contextMenuHelper.RepairSupRemoControl(Device, _supRemoInformation);
        }

        /// <summary>
        /// The right is fixed when the closure is created. The SupRemo information is read each
        /// time the closure runs.
        /// </summary>
        private Func<bool> CanExecuteStartRemoteControlSession(bool hasRight)
        {
            return () =>
            {
                if (hasRight)
                {
                    // A session can start only when SupRemo is installed and both a remote ID and
                    // a password are present. For example, installed with an empty password is
                    // disabled.
                    return _supRemoInformation?.Installed == true
                           && !string.IsNullOrWhiteSpace(_supRemoInformation?.RemoteID)
                           && !string.IsNullOrWhiteSpace(_supRemoInformation?.RemotePassword);
                }

                return false;
            };
        }

        private Func<bool> CanExecuteStartTeamviewerSession()
        {
            // Reads _device each time the menu asks, so the current TeamViewer client id is used.
            return () => _contextMenuHelper.CanStartTeamviewerSession(_device.TeamviewerClientId);
        }

        private Func<bool> CanRepairSupRemo()
        {
            return () => _supRemoInformation?.Installed == true;
        }

        /// <summary>
        /// Adds the agent status to the description and sets the agent icon. It stops early if
        /// there is no device GUID, the token lookup fails or no token is found.
        /// </summary>
        private async Task CheckAgent(Guid? deviceGuid, int customerI3D)
        {
            if (deviceGuid == null)
            {
                return;
            }

            // Looks up agent-type permanent login tokens for this device GUID and customer only.
            var result = await IoC.Get<IZenvirixAgentService>().GetPermanentLoginTokens(new PermanentLoginTokenFilter
            {
                DeviceGuids = deviceGuid.Value.ObjectToList(),
                CustomerI3Ds = customerI3D.ObjectToList(),
                TokenApplicationType = TokenApplicationType.Agent
            });

            if (result.IsError || !result.Data.EmptyIfNull().Any())
            {
                return;
            }

            // Only the first token returned is considered.
            var lastContact = result.Data.First().LastContact;
            if (!lastContact.HasValue)
            {
                // A token with no contact time is noted in the description, and the agent icon
                // stays hidden.
                Description += " [Agent installed but never connected]";
                return;
            }
           
            AgentVisibility = Visibility.Visible;

            // The settings are loaded from the service only on the first check. After that the
            // cached tuple is reused.
            var nowLastContactSettings = _lastContactSettings ?? await LoadLastContactSettings();

            if (_lastContactSettings == null)
            {
                _lastContactSettings = nowLastContactSettings;
            }
            // Online means the last contact plus the error threshold is still in the future. With
            // the default (5, 10), contact 8 minutes ago is online and contact 12 minutes ago is
            // offline.
            var isOnline = lastContact.Value.AddMinutes(_lastContactSettings.Value.Item2) > DateTime.Now;
            AgentImage = isOnline ? RmmAgentImage : RmmAgentImageOffline;
            Description += ", " + (isOnline ? "Agent is online" : "Agent is offline");
        }

        private async Task<(int, int)> LoadLastContactSettings()
        {
            var settings = await _monitoringDeviceService.GetMonSettings();

            // Falls back to 5 and 10 minutes when the service returns no data. A null settings
            // object itself would throw.
            return (settings.Data?.LastContactWarning ?? 5, settings.Data?.LastContactError ?? 10);
        }

        /// <summary>
        /// Declared async void so it fits the parameterless menu action. The same pattern is used
        /// by the other async handlers below.
        /// </summary>
        private async void OpenRestartPanel()
        {
            await _contextMenuHelper.OpenRestartPanelAsync(Device.I3D);
        }

        private void OpenDirectNowConnection()
        {
            _contextMenuHelper.OpenDirectNowConnection(Device);
        }

        private void StartDirectNowPlusConnection()
        {
            _contextMenuHelper.StartDirectNowPlusConnection(Device.I3D);
        }

        private void AddUninstallGDataJob()
        {
            _contextMenuHelper.AddUninstallGDataJob(Device.I3D);
        }

        private async Task DeactivateGDataPolicy()
        {
            SetPolicyDeactivationViewModel setPolicyDeactivation = IoC.Get<SetPolicyDeactivationViewModel>();

            // Opens a 600 by 450 modal dialog. Anything other than an explicit true result, such
            // as a cancel or close, saves nothing.
            bool? result = await _windowManager.ShowDialogAsync(setPolicyDeactivation, settings: Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(width: 600, height: 450));

            if (result != true)
            {
                return;
            }

            // Saves one deactivation for this device with the reason and time window the user
            // entered in the dialog.
            await IoC.Get<DocuBoard.Contracts.AntiVirus.IAssetManagementAntivirusProductService>().SaveOrUpdateAntivirusPolicyDeactivations(new AssetManagementAntivirusPolicyDeactivationDTO { Reason = setPolicyDeactivation.Reason, StartTime = setPolicyDeactivation.StartTime, EndTime = setPolicyDeactivation.EndTime, DeviceI3D = Device.I3D }.ObjectToList());
        }

        private void ElevateDeviceToServer()
        {
            _contextMenuHelper.ElevateDeviceToServer(Device.I3D, Device.ShortName);
        }

        private async void ActivateServiceMode()
        {
            await _contextMenuHelper.ActivateServiceModeAsync(Device);
        }

        private async void AbortRestartScheduling()
        {
            await _contextMenuHelper.DoAbortRestart(Device.I3D);
        }

        /// <summary>
        /// Queues only this device for immediate execution of its checks.
        /// </summary>
        private async void SetDeviceForImmediateExecution()
        {
            await IoC.Get<IMonitoringCheckService>().AddMonitoringDevicesForImmediateCheckExecution(Device.I3D.ObjectToList());
        }
        
        private async void SelectSiteSync()
        {
            var hasChangedSite = await _contextMenuHelper.SelectSite(Device);

            
            // A null or false answer means the site did not change, so no reload happens.
            if (!hasChangedSite.GetValueOrDefault())
            {
                return;
            }

            // After a site change, the parent customer node's children are cleared and reloaded so
            // the device appears under its new site.
            var customerItem = this.GetParent<MonCustomerTreeItemViewModel>();
            customerItem.Children.Clear();
            customerItem.Children.Refresh();
            await customerItem.LoadData();
        }

        private async void SelectNewCustomer()
        {
            var hasChangedCustomer = await _contextMenuHelper.SelectNewCustomer(Device);
            

            if (!hasChangedCustomer.GetValueOrDefault())
            {
                return;
            }

            // A customer change is only published as an event, and the node is not moved or
            // reloaded here.
            await _eventAggregator.PublishOnUIThreadAsync(new CustomerOfDeviceChanged());
        }
        
        private async void DeleteCheckResultsSync()
        {
            await _contextMenuHelper.DeleteCheckResults(Device.I3D);
        }

        /// <summary>
        /// Returns 80 plus 18 for each check after the first. For example, three checks give 80 + 2
        /// × 18 = 116, and zero or one check gives 80.
        /// </summary>
        public int SetHeight(List<CheckWithResult> checks)
        {
            int height = 80;

            for (int i = 1; i < checks.Count; i++)
            {
                height += 18;
            }

            return height;
        }

        private async void CleanOldCheckResultsSync()
        {
            await _contextMenuHelper.CleanOldCheckResults(Device.I3D);
        }

        private async void AddOkSync()
        {
            await _contextMenuHelper.AddOk(Device.I3D);
        }

        private async void DeleteDevice()
        {
            var result = await _contextMenuHelper.DeleteDevice(Device.I3D);

            // A null result means no delete happened, so neither removal nor an error message
            // follows.
            if (result == null)
            {
                return;
            }

            if (result.IsSuccess)
            {

                // On success the node removes itself from its parent and tells the parent that
                // Data changed. Without a parent, only the server-side delete takes effect.
                if (Parent != null)
                {
                    Parent.Children.Remove(this);
                    Parent.NotifyOfPropertyChange(() => Data);
                }
            }

            // Checked separately from IsSuccess and shows the error text on a new line after the
            // localized prefix.
            if (result.IsError)
            {
                _messageManager.ShowError(String.Format(LocalizedStrings.DeleteDevice_EsIstFolgenderFehlerBeimLöschenDesGerätesAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private async void CreateReport()
        {
            // The report's customer comes from the nearest CustomerTreeItemViewModel ancestor, and
            // the filter is narrowed to this device.
            var parentCustomerTreeItem = this.GetParent<TreeItems.Customer.CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(parentCustomerTreeItem.Customer, f =>
            {
                f.DeviceI3D = Device.I3D;
            }, Implementations.ReportGroupFilter.Device);
        }

        private void ConnectRdp()
        {
            // Connects by DisplayText, which is the device short name.
            _contextMenuHelper.ConnectRdp(DisplayText);
        }
        
        public override Task LoadData()
        {
            // The device's tickets hang under one category node, which loads them when the device is expanded.
            var ticketCategory = IoC.Get<Tickets.MonDeviceTicketCategoryTreeItemViewModel>();
            ticketCategory.Initialize(Device);
            // Each call adds another category node, so this relies on being called once per load
            // of the children.
            Children.Add(ticketCategory);
            return Task.CompletedTask;
        }

        protected override void OnIsSelected()
        {
            // The base handling runs first. The cast then reads ContentViewModel, which creates
            // and initializes the dashboard on the first selection before its refresh command
            // runs.
            base.OnIsSelected();
            ((MonDeviceDashboardViewModel) ContentViewModel).RefreshCommand.Execute(null);
        }
    }
}
