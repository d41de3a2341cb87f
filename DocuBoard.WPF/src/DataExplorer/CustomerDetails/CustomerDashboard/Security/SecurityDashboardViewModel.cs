/*
 * Backs a security dashboard for one customer with five pie charts: antivirus state, stale Active
 * Directory computers, stale Active Directory users, devices with open patches, and devices with
 * CVEs. Each chart is a ColoredPiePart collection paired with a Loading flag and a No flag, and
 * the view binds to both. Initialize stores the customer ID and creates the commands, then loads
 * Active Directory data and device data concurrently. Device loading branches into antivirus
 * checks and into patch and CVE counts. The stale users and computers and the per-category device
 * ID lists are kept in fields so the two commands can open detail windows from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.Entities.Monitoring.Nable.Assets;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Monitoring;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security.OutdatedComputersView;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;
using static Zenvirix.MVVM.Util.Util.Extensions.TaskExtensions;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security
{
    public sealed class SecurityDashboardViewModel : Screen
    {
        #region Konstruktoren und Felder

        /// <summary>
        /// Starts every chart at zero with isLoading true, so the view shows loading placeholders
        /// until the loaders replace them.
        /// </summary>
        public SecurityDashboardViewModel(IAssetManagementAdServerService adServerService, IAssetManagementServerService serverService, Zenvirix.MVVM.Util.Interfaces.IMessageManager messageManager)
        {
            _adServerService = adServerService;
            _serverService = serverService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.SecurityDashboardViewModel_SecurityDashboardViewModel_Security;

            SetAntivirus(0, 0, 0, true);
            SetOldComputers(0, 0, true);
            SetOldUsers(0, 0, true);
            SetOldPatches(0, 0, true);
            SetOldCves(0, 0, true);
        }

        private readonly IAssetManagementAdServerService _adServerService;
        private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;

        private ObservableCollection<ColoredPiePart> _antivirusList;
        private ObservableCollection<ColoredPiePart> _computersList;
        private int _customerI3D;
        private ObservableCollection<ColoredPiePart> _cvesList;
        private bool _loadingAntivirus;
        private bool _loadingComputers;
        private bool _loadingCves;
        private bool _loadingPatches;
        private bool _loadingUsers;
        private bool _noAntivirusDevices;
        private bool _noComputers;
        private bool _noCves;
        private bool _noPatches;
        private bool _noUsers;
        private ObservableCollection<ColoredPiePart> _patchesList;
        private ObservableCollection<ColoredPiePart> _usersList;

        #endregion

        /// <summary>
        /// Every loader reads this to filter its service query, so it must be set before any
        /// loading starts.
        /// </summary>
        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        public ObservableCollection<ColoredPiePart> AntivirusList
        {
            get { return _antivirusList; }
            set { Set(ref _antivirusList, value); }
        }

        public bool LoadingAntivirus
        {
            get { return _loadingAntivirus; }
            set { Set(ref _loadingAntivirus, value); }
        }

        /// <summary>
        /// Any assignment, true or false, first clears LoadingAntivirus, so setting this always
        /// ends the loading state for that chart. NoComputers, NoUsers, NoPatches and NoCves follow
        /// the same pattern for their own charts.
        /// </summary>
        public bool NoAntivirusDevices
        {
            get { return _noAntivirusDevices; }
            set
            {
                LoadingAntivirus = false;
                Set(ref _noAntivirusDevices, value);
            }
        }

        public ObservableCollection<ColoredPiePart> ComputersList
        {
            get { return _computersList; }
            set { Set(ref _computersList, value); }
        }

        public bool LoadingComputers
        {
            get { return _loadingComputers; }
            set { Set(ref _loadingComputers, value); }
        }

        public bool NoComputers
        {
            get { return _noComputers; }
            set
            {
                LoadingComputers = false;
                Set(ref _noComputers, value);
            }
        }

        public ObservableCollection<ColoredPiePart> UsersList
        {
            get { return _usersList; }
            set { Set(ref _usersList, value); }
        }

        public bool LoadingUsers
        {
            get { return _loadingUsers; }
            set { Set(ref _loadingUsers, value); }
        }

        public bool NoUsers
        {
            get { return _noUsers; }
            set
            {
                LoadingUsers = false;
                Set(ref _noUsers, value);
            }
        }

        public ObservableCollection<ColoredPiePart> PatchesList
        {
            get { return _patchesList; }
            set { Set(ref _patchesList, value); }
        }

        public bool LoadingPatches
        {
            get { return _loadingPatches; }
            set { Set(ref _loadingPatches, value); }
        }

        public bool NoPatches
        {
            get { return _noPatches; }
            set
            {
                LoadingPatches = false;
                Set(ref _noPatches, value);
            }
        }

        public ObservableCollection<ColoredPiePart> CvesList
        {
            get { return _cvesList; }
            set { Set(ref _cvesList, value); }
        }

        public bool LoadingCves
        {
            get { return _loadingCves; }
            set { Set(ref _loadingCves, value); }
        }

        public bool NoCves
        {
            get { return _noCves; }
            set
            {
                LoadingCves = false;
                Set(ref _noCves, value);
            }
        }

        /// <summary>
        /// Replaces the whole collection instead of editing the existing parts, so a single
        /// property change notification redraws the chart. isLoading defaults to false, so a loader
        /// that passes real counts also ends the loading state.
        /// </summary>
        private void SetAntivirus(int protectedAbsolute, int toOldAbsolute, int notProtectedAbsolute, bool isLoading = false)
        {
            AntivirusList = new ObservableCollection<ColoredPiePart>
            {
                new ColoredPiePart(LocalizedStrings.SecurityDashboardViewModel_SetAntivirus_Geschützt, protectedAbsolute, ColoredPiePart.Emerald),
                new ColoredPiePart(LocalizedStrings.SecurityDashboardViewModel_SetAntivirus_VeralteteSoftware, toOldAbsolute, ColoredPiePart.FlatYellow),
                new ColoredPiePart(LocalizedStrings.SecurityDashboardViewModel_SetAntivirus_Ungeschützt, notProtectedAbsolute, ColoredPiePart.FlatOrange)
            };
            LoadingAntivirus = isLoading;
        }

        /// <summary>
        /// The first slice is total minus toOld. For example, total 40 and toOld 7 give 33 current
        /// and 7 outdated.
        /// </summary>
        private void SetOldComputers(int toOld, int total, bool isLoading = false)
        {
            ComputersList = new ObservableCollection<ColoredPiePart>
            {
                new ColoredPiePart(NewString, total - toOld, ColoredPiePart.FlatBlue),
                new ColoredPiePart(OldString, toOld, ColoredPiePart.FlatRed)
            };
            LoadingComputers = isLoading;
        }

        private void SetOldUsers(int toOld, int total, bool isLoading = false)
        {
            UsersList = new ObservableCollection<ColoredPiePart>
            {
                new ColoredPiePart(NewString, total - toOld, ColoredPiePart.FlatBlue),
                new ColoredPiePart(OldString, toOld, ColoredPiePart.FlatRed)
            };
            LoadingUsers = isLoading;
        }

        /// <summary>
        /// Same split as the computer chart, but the second slice is labelled as open patches and
        /// drawn in yellow.
        /// </summary>
        private void SetOldPatches(int toOld, int total, bool isLoading = false)
        {
            PatchesList = new ObservableCollection<ColoredPiePart>
            {
                new ColoredPiePart(NewString, total - toOld, ColoredPiePart.FlatBlue),
                new ColoredPiePart(LocalizedStrings.SecurityDashboardView_OffenePatches, toOld, ColoredPiePart.FlatYellow)
            };
            LoadingPatches = isLoading;
        }

        /// <summary>
        /// Called with the number of distinct devices that have issues and the total device count.
        /// For example, (12, 50) gives 38 devices without CVEs and 12 with security issues.
        /// </summary>
        private void SetOldCves(int toOld, int total, bool isLoading = false)
        {
            CvesList = new ObservableCollection<ColoredPiePart>
            {
                new ColoredPiePart(LocalizedStrings.SecurityDashboardView_KeineCVEs, total - toOld, ColoredPiePart.Emerald),
                new ColoredPiePart(LocalizedStrings.SecurityDashboardViewModel_SetOldCves_Sicherheitslücken, toOld, ColoredPiePart.FlatOrange)
            };
            LoadingCves = isLoading;
        }

        /// <summary>
        /// The customer ID is stored before the loaders run because they read it. The commands are
        /// created here, so they stay null until Initialize is called. The Active Directory loader
        /// and the device loader fill separate charts, so they run in parallel.
        /// </summary>
        public async Task Initialize(int customerI3D)
        {
            CustomerI3D = customerI3D;
            InitCommands();

            await Task.WhenAll(
                LoadAdState(),
                LoadDevicesState()
                );
        }

        private void InitCommands()
        {
            OpenOutdatedDevicesCommand = new AsyncCommand<bool>(OpenOutdatedDevices);
            OpenAntivirDetailsCommand = new AsyncCommand(OpenAntiVirDetails);
        }

        /// <summary>
        /// Instance field initializers run before the constructor body, so these labels are already
        /// set when the constructor seeds the computer and user charts.
        /// </summary>
        private string OldString = LocalizedStrings.MonitoringDashboardViewModel_Veraltet;
        private string NewString = LocalizedStrings.MonitoringDashboardViewModel_Aktuell;

        /// <summary>
        /// Both stay null until the matching Active Directory load succeeds with data;
        /// OpenOutdatedDevices checks for that null.
        /// </summary>
        private List<AssetManagementADComputerDTO> _oldComputers;
        private List<AssetManagementADUserDTO> _outdatedUsers;

        /// <summary>
        /// spawnComputers selects the computer list when true and the user list when false. If the
        /// selected list has not been loaded yet, no window opens. Both lists are passed to the
        /// window, and the window call is not awaited, so the returned task is already complete.
        /// </summary>
        private Task OpenOutdatedDevices(bool spawnComputers)
        {
            if (spawnComputers && _oldComputers == null)
            {
                return Task.CompletedTask;
            }

            if (!spawnComputers && _outdatedUsers == null)
            {
                return Task.CompletedTask;
            }

            var viewModel = new OutdatedDevicesViewModel(_oldComputers, _outdatedUsers, spawnComputers);
            var settings = WindowSettings.WithSize(700, 450, 500, 309);
            IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: settings);
            return Task.CompletedTask;
        }

        /// <summary>
        /// LoadAntivirusInformations fills one list per non-protected category: no product, no
        /// enabled product, and no enabled up-to-date product. The lists are handed to the details
        /// window.
        /// </summary>
        private List<int> _deviceI3DsWithoutAntiVir = new List<int>();
        private List<int> _deviceI3DsWithoutAntiVirActivated = new List<int>();
        private List<int> _deviceI3DsWithoutUpdatedAntiVirActivated = new List<int>();

        /// <summary>
        /// Returns without a window when all three lists are empty, which is the case before
        /// antivirus loading has filled them or when every device counted as protected. The window
        /// is shown without awaiting it and is then initialized with the lists, so it appears first
        /// and fills in afterwards.
        /// </summary>
        private async Task OpenAntiVirDetails()
        {
            if (_deviceI3DsWithoutAntiVir.Count == 0 && _deviceI3DsWithoutAntiVirActivated.Count == 0 && _deviceI3DsWithoutUpdatedAntiVirActivated.Count == 0)
            {
                return;
            }

            var viewModel = new AntivirStatusView.AntivirStatusViewModel();
            var settings = WindowSettings.WithSize(900, 600, 500, 309);
            IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: settings).Forget();
            await viewModel.Initialize(_deviceI3DsWithoutAntiVir, _deviceI3DsWithoutAntiVirActivated, _deviceI3DsWithoutUpdatedAntiVirActivated);
        }

        public ICommand OpenOutdatedDevicesCommand { get; set; }

        public ICommand OpenAntivirDetailsCommand { get; set; }

        /// <summary>
        /// Activation resets and reloads only the two Active Directory charts; the antivirus, patch
        /// and CVE charts keep their current values.
        /// </summary>
        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            SetOldComputers(0, 0, true);
            SetOldUsers(0, 0, true);

            await LoadAdState();
        }

        /// <summary>
        /// The settings are read once and shared by both loaders, which run concurrently and each
        /// update only their own chart.
        /// </summary>
        private async Task LoadAdState()
        {
            var settings = IoC.Get<IActiveDirectorySettingsService>().GetActiveDirectorySettings();
            var loadUsersTask = LoadAdUsers(settings);
            var loadComputersTask = LoadAdComputers(settings);
            await Task.WhenAll(loadUsersTask, loadComputersTask);
        }

        /// <summary>
        /// On a service error this shows a message and sets NoUsers; an empty result sets NoUsers
        /// without a message. Otherwise only enabled normal accounts outside the privileged
        /// administration OU are counted, and the outdated subset is kept for the details window.
        /// </summary>
        private async Task LoadAdUsers(ActiveDirectorySettings settings)
        {
            var result = await _adServerService.GetAllAssetManagementAdUserByCustomer(CustomerI3D);
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.SecurityDashboardViewModel_LoadAdUsers_BeimLadenDerActiveDirectoryBenutzerIstFolgenderFehlerAufgetreten + Environment.NewLine + result.Message);
                NoUsers = true;
                return;
            }

            if (result.Data.Count == 0)
            {
                NoUsers = true;
                return;
            }

            // The comparison below uses markAfter.Date, the midnight that starts the cutoff day.
            // With N = 90, a logon timestamp at or before that midnight counts as outdated, and
            // any later logon on that day does not.
            var markAfter = DateTime.Now - TimeSpan.FromDays(settings.MarkActiveDirectoryUsersAfterNDays);
            var users = result.Data.Where(x =>
                                            x.UserAccountControl.HasFlag(UserAccountControl.NORMAL_ACCOUNT) &&
                                            !x.UserAccountControl.HasFlag(UserAccountControl.ACCOUNTDISABLE) &&
                                            !x.Distinguishedname.Contains("OU=Privileged Administration Accounts", StringComparison.InvariantCultureIgnoreCase)).ToList();
            _outdatedUsers = users.Where(f => f.Lastlogontimestamp <= markAfter.Date).ToList();
            SetOldUsers(_outdatedUsers.Count, users.Count);
        }

        /// <summary>
        /// Handles errors and empty results the same way as LoadAdUsers, but it only excludes
        /// disabled accounts; it applies no normal-account or OU filter.
        /// </summary>
        private async Task LoadAdComputers(ActiveDirectorySettings settings)
        {
            var result = await _adServerService.GetAllAssetManagementAdComputerByCustomer(CustomerI3D);
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.SecurityDashboardViewModel_LoadAdComputers_BeimLadenDerActiveDirectoryComputerIstFolgenderFehlerAufgetreten + Environment.NewLine + result.Message);
                NoComputers = true;
                return;
            }

            if (result.Data.Count == 0)
            {
                NoComputers = true;
                return;
            }

            // The stale cutoff below uses its own day count from the settings, with the same
            // midnight truncation as for users.
            var computers = result.Data.Where(x => !x.Useraccountcontrol.HasFlag(UserAccountControl.ACCOUNTDISABLE)).ToList();

            var markAfter = DateTime.Now - TimeSpan.FromDays(settings.MarkActiveDirectoryComputersAfterNDays);
            _oldComputers = computers.Where(f => f.Lastlogontimestamp <= markAfter.Date).ToList();
            SetOldComputers(_oldComputers.Count, computers.Count);
        }


        /// <summary>
        /// A single device query feeds the antivirus, patch and CVE charts, so an error or an empty
        /// result marks all three charts as having no data.
        /// </summary>
        private async Task LoadDevicesState()
        {
            var resultDeviceTask = await _serverService.GetAllActiveAssetManagementDevicesFromCustomer(
                                      new AssetManagementDeviceShortFilter { CustomerI3D = CustomerI3D });
            if (resultDeviceTask.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.SecurityDashboardViewModel_LoadDevicesState_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten + Environment.NewLine + resultDeviceTask.Message);
                NoPatches = true;
                NoCves = true;
                NoAntivirusDevices = true;
                return;
            }

            if (resultDeviceTask.Data.Count == 0)
            {
                NoPatches = true;
                NoCves = true;
                NoAntivirusDevices = true;
                return;
            }

            // Each loader gets its own copy made by ToList. LoadAntivirusInformations removes
            // entries from its list, and LoadAllPatches uses the full count of its list as the CVE
            // total.
            await Task.WhenAll(
                LoadAntivirusInformations(resultDeviceTask.Data.ToList()),
                LoadAllPatches(resultDeviceTask.Data.ToList()));
        }


        private async Task LoadAntivirusInformations(IList<AssetManagementDeviceDTO> devices)
        {
            // Drops devices whose DeviceClass equals "Bluescreen" using an exact, case-sensitive
            // comparison. If no devices remain, the antivirus chart is marked as having no
            // devices.
            devices.RemoveWhere(x => "Bluescreen".Equals(x.DeviceClass));
            if (devices.Count == 0)
            {
                NoAntivirusDevices = true;
                return;
            }

            // All remaining device IDs are sent in a single request.
            var result = await IoC.Get<IAssetManagementAntivirusProductService>().GetAssetManagementAntivirusProducts(new AssetManagementAntivirusProductFilter { DeviceI3Ds = devices.Select(x => x.I3D).ToList() });

            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.SecurityDashboardViewModel_LoadAntivirusInformations_BeimLadenDerInstalliertenAntivirensoftwareIstFolgenderFehlerAufgetreten + Environment.NewLine + result.Message);
                NoAntivirusDevices = true;
                return;
            }

            // Each device is pre-seeded with an empty product list, so devices without any
            // products still appear in the count. Dictionary.Add throws on a duplicate I3D, and
            // First throws InvalidOperationException if a product's DeviceI3D matches no key.
            var grouped = new Dictionary<int, List<AssetManagementAntivirusProductDTO>>();
            devices.ForEach(x => grouped.Add(x.I3D, new List<AssetManagementAntivirusProductDTO>()));

            result.Data.ForEach(x => grouped.First(y => y.Key == x.DeviceI3D).Value.Add(x));
            var protectedAbsolute = 0;
            var toOldAbsolute = 0;
            var notProtectedAbsolute = 0;

            // The checks run in order and the first match wins: no products means unprotected; all
            // products disabled also means unprotected; no product that is both enabled and up to
            // date means outdated; anything else is protected. For example, a device with one
            // enabled but outdated product and one disabled up-to-date product counts as outdated.
            foreach (var device in grouped)
            {
                if (device.Value.Count == 0)
                {
                    notProtectedAbsolute++;
                    _deviceI3DsWithoutAntiVir.Add(device.Key);
                    continue;
                }

                if (device.Value.All(x => !x.GetIsEnabled()))
                {
                    notProtectedAbsolute++;
                    _deviceI3DsWithoutAntiVirActivated.Add(device.Key);
                    continue;
                }

                if (device.Value.All(x => !x.GetIsEnabled() || !x.GetIsUpToDate()))
                {
                    toOldAbsolute++;
                    _deviceI3DsWithoutUpdatedAntiVirActivated.Add(device.Key);
                    continue;
                }

                protectedAbsolute++;
            }


            // The default isLoading of false ends the antivirus loading state.
            SetAntivirus(protectedAbsolute, toOldAbsolute, notProtectedAbsolute);
        }


        /// <summary>
        /// Only devices whose class is Server or Desktop (case-insensitive) form the patch total.
        /// Their IDs are queried in batches of 500 with the filter flags shown, requesting updates
        /// in the Missing install state, and the results of all batches are collected.
        /// </summary>
        private async Task LoadAllPatches(IList<AssetManagementDeviceDTO> devices)
        {
            var devicesWithServerOrDesktopClass = devices.Where(y => y.DeviceClass.Equals("Server", StringComparison.InvariantCultureIgnoreCase) || y.DeviceClass.Equals("Desktop", StringComparison.InvariantCultureIgnoreCase)).Select(x => x.I3D).ToList();
            var totalCount = devicesWithServerOrDesktopClass.Count;

            var filteredUpdate = new List<TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects.WindowsUpdateDeviceDTO>();
            foreach (var devicesI3Ds in devicesWithServerOrDesktopClass.Batch(500))
            {
                var result = await IoC.Get<Contracts.Bradefen.IWindowsUpdateService>().GetFilteredUpdateDeviceData(new FilteredWindowsUpdateRequest
                {
                    DeviceI3Ds = devicesI3Ds.ToList(),
                    Automatic = true,
                    Manual = false,
                    Ignore = false,
                    UpdatesWithoutPolicy = false,
                    UpdatesWithInactivePolicy = false,
                    InstallStates = new List<WindowsUpdateInstallState> { WindowsUpdateInstallState.Missing }
                }, System.Threading.CancellationToken.None);

                // A successful batch with data is added to the results, and a successful empty
                // batch simply moves on to the next batch.
                if (result.IsSuccess)
                {
                    if (result.Data?.Count > 0)
                    {
                        filteredUpdate.AddRange(result.Data);
                        continue;
                    }
                }

                // A failed batch logs the error, ends the patch loading state and returns before
                // the CVE query, so the CVE chart keeps whatever it showed before.
                if (!result.IsSuccess)
                {
                    DocuBoard.Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Abrufen der offenen Patches: " + result.Message);
                    LoadingPatches = false;
                    return;
                }
            }

            // Counts distinct devices with at least one missing update, not the number of updates.
            // For example, three missing updates on device A and one on device B give 2.
            var toOldPatches = filteredUpdate.DistinctBy(x => x.DeviceInformation.DeviceI3D).Count();
            SetOldPatches(toOldPatches, totalCount);

            // CVEs are queried by customer ID rather than by the device list. On an error or null
            // data the failure is logged and the CVE chart keeps its previous values.
            var resultCve = await IoC.Get<IAssetMangementSecurityIssuesService>().GetSecurityIssues(new Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter { CustomerI3D = CustomerI3D });
            if (resultCve.IsError || resultCve.Data == null)
            {

                DocuBoard.Logging.DocuBoardLogging.DocuBoardBllLogger.Error("Fehler beim Abrufen der Cves: " + resultCve.Message);
                return;
            }


            // The total here is every device from the device query, including Bluescreen devices,
            // because this method received its own copy of the list.
            SetOldCves(resultCve.Data.GroupBy(f => f.DeviceI3D).Count(), devices.Count);
        }
    }
}
