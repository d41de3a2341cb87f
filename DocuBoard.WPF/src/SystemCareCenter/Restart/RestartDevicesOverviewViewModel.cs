/*
 * Loads the monitored devices and the active one-shot restart jobs, and turns them into a filtered
 * list of RestartDeviceModel rows. LoadData runs both fetches in parallel and corrects each
 * device's reboot state from the jobs. It then calls FilterDevices, which rebuilds
 * CustomerSiteDevicesChosen from the cached device list in three stages: device kind, restart
 * state, then uptime. Every filter property setter runs that rebuild again straight away, with no
 * reload. The restart, cancel, delete and refresh commands all finish by calling LoadData again,
 * or FilterDevices, so the rows always come from the latest cached data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers.Views;
using DocuBoard.WPF.Views.SystemCareCenter.Restart.PlanningRestart;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.SystemCareCenter.Restart
{
    /// <summary>
    /// Caliburn screen that also implements IViewModelWithLoading, so the this.Loading scope in
    /// LoadData can drive IsLoading and LoadingMessage.
    /// </summary>
    public class RestartDevicesOverviewViewModel : Screen, IViewModelWithLoading
    {
        #region fields

        private bool _isLoaded;
        private bool _isLoading;
        private bool _workstationinList;
        private bool _serverInList;
        private bool _planedRestart;
        private bool _needRestart;
        private bool _otherRestart;
        private string _loadingMessage;
        /// <summary>
        /// Created in the constructor rather than injected, and used only to fetch the device
        /// overview; deletions go through the injected _assetManagementServerService instead.
        /// </summary>
        private readonly IAssetManagementServerService _serverService;
        private readonly IMonJobService _monJobService;
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// Uptime cutoff shown to the user; FilterUptime overwrites it whenever Days is greater
        /// than zero.
        /// </summary>
        private DateTime _datetimeForRestart;
        private int _days;
        private bool _noStartTime;
        /// <summary>
        /// Collection the view binds to; FilterDevices clears and refills this same instance
        /// instead of replacing it.
        /// </summary>
        private ObservableCollection<RestartDeviceModel> _customerSiteDevicesChosen;
        /// <summary>
        /// Unfiltered devices from the last load, whose reboot fields LoadData changes in place;
        /// starts empty so filter setters called before any load produce no rows.
        /// </summary>
        private List<CustomerSiteDeviceOverviewDTO> _customerSiteDevices;
        /// <summary>
        /// Null until the first LoadRestartJobs completes, which is why FilterDevices reads it
        /// through EmptyIfNull.
        /// </summary>
        private List<MonJobDTO> _restartJobs;

        #endregion

        public RestartDevicesOverviewViewModel(IWindowManager windowManager, IMonJobService monJobService,
            IMonConditionalAssignmentService conditionalAssignmentService,
            IAssetManagementServerService assetManagementServerService)
        {
            _customerSiteDevices = new List<CustomerSiteDeviceOverviewDTO>();
            // Must exist before any filter setter runs, because FilterDevices calls Clear on it.
            CustomerSiteDevicesChosen = new ObservableCollection<RestartDeviceModel>();

            DisplayName = LocalizedStrings.RestartDevicesOverviewViewModel_RestartDevicesOverviewViewModel_System_Care_Center;
            _serverService = new AssetManagementServerService();
            InitializeCommands();

            _windowManager = windowManager;
            _monJobService = monJobService;
            _conditionalAssignmentService = conditionalAssignmentService;
            _assetManagementServerService = assetManagementServerService;
        }

        public ICommand RestartDevicesCommand { get; private set; }
        public ICommand RefreshDevicesCommand { get; private set; }
        public ICommand DeleteDevicesCommand { get; private set; }
        public ICommand CancelRestartCommand { get; private set; }


        #region properties

        public ObservableCollection<RestartDeviceModel> CustomerSiteDevicesChosen
        {
            get => _customerSiteDevicesChosen;
            set => Set(ref _customerSiteDevicesChosen, value);
        }

        public bool IsLoading
        {
            get { return _isLoading; }

            set { Set(ref _isLoading, value); }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }

            set { Set(ref _isLoaded, value); }
        }

        /// <summary>
        /// Like the other filter setters, this calls FilterDevices even when the value is
        /// unchanged, so each assignment rebuilds the whole row list once.
        /// </summary>
        public bool WorkstationInList
        {
            get { return _workstationinList; }

            set
            {
                Set(ref _workstationinList, value);
                FilterDevices();
            }
        }

        public bool ServerInList
        {
            get { return _serverInList; }

            set
            {
                Set(ref _serverInList, value);
                FilterDevices();
            }
        }

        public bool PlanedRestart
        {
            get { return _planedRestart; }

            set
            {
                Set(ref _planedRestart, value);
                FilterDevices();
            }
        }

        public bool NeedRestart
        {
            get { return _needRestart; }

            set
            {
                Set(ref _needRestart, value);
                FilterDevices();
            }
        }

        public bool OtherRestart
        {
            get { return _otherRestart; }

            set
            {
                Set(ref _otherRestart, value);
                FilterDevices();
            }
        }

        public string LoadingMessage
        {
            get { return _loadingMessage; }

            set { Set(ref _loadingMessage, value); }
        }

        /// <summary>
        /// Plain notifying property with no refilter; FilterUptime assigns it, so a refilter here
        /// would call FilterUptime again from inside itself.
        /// </summary>
        public DateTime DatetimeForRestart
        {
            get { return _datetimeForRestart; }

            set { Set(ref _datetimeForRestart, value); }
        }
        public int Days
        {
            get { return _days; }

            set
            {
                Set(ref _days, value);
                FilterDevices();
            }
        }

        public bool NoStartTime
        {
            get { return _noStartTime; }

            set
            {
                Set(ref _noStartTime, value);
                FilterDevices();
            }
        }

        #endregion


        /// <summary>
        /// On the first call, LoadData's own filter pass runs while every flag is still false, so
        /// it yields no rows. The list fills once the following setters switch the kinds and states
        /// on. With Days at 0 and NoStartTime false, only devices with a known uptime are shown.
        /// The 30-day date is only a starting display value, because FilterUptime replaces it once
        /// Days is above zero.
        /// </summary>
        public async Task Initialize()
        {
            await LoadData();

            WorkstationInList = true;
            ServerInList = true;
            PlanedRestart = true;
            NeedRestart = true;
            OtherRestart = true;
            DatetimeForRestart = DateTime.Now.AddDays(-30);
            Days = 0;
            NoStartTime = false;
        }

        public async Task LoadData()
        {
            // Disposing the scope ends the loading state even if a fetch throws.
            using (this.Loading(LocalizedStrings.RestartDevicesOverviewViewModel_LoadingDevices))
            {
                // Each task writes its own field, so the two loads share no state and can run
                // concurrently; the reconciliation below needs both to be complete.
                await Task.WhenAll(
                    LoadDevices(),
                    LoadRestartJobs());

                // A scheduled time is kept only for devices whose state is Requested.
                _customerSiteDevices
                    .Where(x => x.RebootState != DeviceRebootState.Requested)
                    .ForEach(x => x.ScheduledRebootDateTime = null);

                // Must run before the next statement, which nulls the very time this one checks. A
                // past schedule resets the state to None. A null time compares as false, so
                // devices without a schedule are left alone.
                _customerSiteDevices
                    .Where(x => x.ScheduledRebootDateTime < DateTime.Now)
                    .ForEach(x => x.RebootState = DeviceRebootState.None);

                _customerSiteDevices
                    .Where(x => x.ScheduledRebootDateTime < DateTime.Now)
                    .ForEach(x => x.ScheduledRebootDateTime = null);

                // Runs last, so a device with a pending restart job is marked Requested whatever
                // the earlier steps set, even if its scheduled time was cleared.
                _customerSiteDevices
                    .Where(x => _restartJobs.Select(y => y.DeviceI3D).Contains(x.DeviceI3D))
                    .ForEach(x => x.RebootState = DeviceRebootState.Requested);

                FilterDevices();
            }
        }

        private async Task LoadDevices()
            => _customerSiteDevices = await _serverService.GetCustomerSiteDeviceOverviewByFilter(
                           new CustomerSiteDeviceOverviewFilter());
        /// <summary>
        /// The server filter asks for activated restart jobs; the client-side filter then keeps
        /// only jobs that do not repeat, with a null Repeat counted as false, and that start in the
        /// future. A repeating job, or one whose start has already passed, is dropped, so its
        /// device is not marked Requested and its job cannot be cancelled from this screen.
        /// </summary>
        private async Task LoadRestartJobs()
            => _restartJobs =
               (await _monJobService.GetMonJobs(new MonJobFilter
               {
                   OnlyActivatedJobs = true,
                   LoadDeviceJobs = true,
                   JobTypes = MonJobType.Restart.ObjectToList()
               })).EmptyIfNull()
               .Where(x =>
                   x.JobType == MonJobType.Restart &&
                   !x.IsDeactivated &&
                   (x.TimingSetting.StartTime > DateTime.Now && !x.TimingSetting.Repeat.GetValueOrDefault()))
               .ToList();

        /// <summary>
        /// Each row pairs a device with the first cached restart job for the same DeviceI3D, or
        /// null if there is none.
        /// </summary>
        private void FilterDevices()
        {
            CustomerSiteDevicesChosen.Clear();

            var filteredDevices = FilterDevicesKind();
            filteredDevices = FilterRestartOptions(filteredDevices);
            filteredDevices = FilterUptime(filteredDevices);

            foreach (var device in filteredDevices)
            {
                var restartJob = _restartJobs.EmptyIfNull().FirstOrDefault(x => x.DeviceI3D == device.DeviceI3D);
                CustomerSiteDevicesChosen.Add(new RestartDeviceModel(device, restartJob));
            }
        }

        /// <summary>
        /// With both kinds on, every device is kept, including any whose class is neither Server
        /// nor Workstation. With one kind on, only that class is kept. With neither on, the result
        /// is empty.
        /// </summary>
        public List<CustomerSiteDeviceOverviewDTO> FilterDevicesKind()
        {
            var filteredDeviceList = new List<CustomerSiteDeviceOverviewDTO>();
            if (ServerInList && WorkstationInList)
            {
                foreach (var device in _customerSiteDevices)
                {
                    filteredDeviceList.Add(device);
                }
            }
            else if (ServerInList)
            {
                foreach (var device in _customerSiteDevices.Where(x => x.DeviceClass == DevicePicture.Server))
                {
                    filteredDeviceList.Add(device);
                }
            }
            else if (WorkstationInList)
            {
                foreach (var device in _customerSiteDevices.Where(x => x.DeviceClass == DevicePicture.Workstation))
                {
                    filteredDeviceList.Add(device);
                }
            }

            return filteredDeviceList;
        }
        /// <summary>
        /// When Days is zero or negative, NoStartTime returns everything; otherwise only devices
        /// whose DeviceUptime has a value are kept. When Days is positive, NoStartTime is ignored
        /// and devices with a null uptime drop out, because the lifted comparison is false. For
        /// example, Days = 7 sets the cutoff to seven days ago, so a device with DeviceUptime ten
        /// days back stays and one two days back is removed.
        /// </summary>
        public List<CustomerSiteDeviceOverviewDTO> FilterUptime(List<CustomerSiteDeviceOverviewDTO> filteredDeviceList)
        {
            if (Days <= 0)
            {
                if (_noStartTime)
                {
                    return filteredDeviceList;
                }
                var noUptime = new List<CustomerSiteDeviceOverviewDTO>();
                noUptime.AddRange(filteredDeviceList.Where(x => x.DeviceUptime.HasValue));
                return noUptime;
            }

            DatetimeForRestart = DateTime.Now.AddDays(-Days);
            var FilteredUptime = new List<CustomerSiteDeviceOverviewDTO>();
            FilteredUptime.AddRange(filteredDeviceList.Where(x => x.DeviceUptime <= DatetimeForRestart));
            return FilteredUptime;
        }

        /// <summary>
        /// PlanedRestart selects the Requested state, NeedRestart selects Planned and OtherRestart
        /// selects None. All three on returns the input list itself. Each two-flag branch excludes
        /// the third state. No flags on yields an empty list.
        /// </summary>
        public List<CustomerSiteDeviceOverviewDTO> FilterRestartOptions(List<CustomerSiteDeviceOverviewDTO> filteredDeviceList)
        {
            if (PlanedRestart && NeedRestart && OtherRestart)
            {
                return filteredDeviceList;
            }

            var filteredRestartOptions = new List<CustomerSiteDeviceOverviewDTO>();

            if (PlanedRestart && NeedRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState != DeviceRebootState.None));
            }
            else if (PlanedRestart && OtherRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState != DeviceRebootState.Planned));
            }
            else if (OtherRestart && NeedRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState != DeviceRebootState.Requested));
            }
            else if (PlanedRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState == DeviceRebootState.Requested));
            }
            else if (NeedRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState == DeviceRebootState.Planned));
            }
            else if (OtherRestart)
            {
                filteredRestartOptions.AddRange(filteredDeviceList.Where(x => x.RebootState == DeviceRebootState.None));
            }

            return filteredRestartOptions;
        }

        /// <summary>
        /// The three list commands expect their parameter to be an IList&lt;object&gt; of
        /// RestartDeviceModel; refresh takes no parameter.
        /// </summary>
        private void InitializeCommands()
        {
            RestartDevicesCommand =
                new AsyncCommand<object>(RestartDevices);
            CancelRestartCommand =
                new AsyncCommand<object>(CancelRestart);
            RefreshDevicesCommand =
                new AsyncCommand(RefreshDevices);
            DeleteDevicesCommand =
                new AsyncCommand<object>(DeleteDevices);
        }

        private async Task CancelRestart(object deviceList)
        {

            // A parameter that is not an IList<object> becomes null and gets the no-selection
            // message. Cast throws if any item is not a RestartDeviceModel.
            var devices = (deviceList as IList<object>)?.Cast<RestartDeviceModel>().ToList();
            if (devices == null || !devices.Any())
            {
                MessageBox.Show(LocalizedStrings.RestartDevicesOverviewViewModel_NoDeviceSelected, LocalizedStrings.RestartDevicesOverviewViewModel_Restart, MessageBoxButton.OK);
                return;
            }

            var result = MessageBox.Show(LocalizedStrings.RestartDevicesOverviewViewModel_CancelRestart_Sind_Sie_sicher__dass_die_Neustart_Konfigurationen_der_gewählten_Geräte_gelöscht_werden_sollen, LocalizedStrings.MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten, MessageBoxButton.YesNo);


            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            var selectedDeviceI3Ds = devices.Select(x => x.DeviceI3D).ToList();
            // Selected devices map to job ids taken only from the cached _restartJobs. So only the
            // future, one-shot jobs seen at the last load can be cancelled, and every such job for
            // a selected device is included.
            var restartJobs = _restartJobs.Where(x => x.DeviceI3D.HasValue && selectedDeviceI3Ds.Contains(x.DeviceI3D.Value)).Select(x => x.I3D).ToList();

            if (!restartJobs.Any())
            {
                System.Windows.MessageBox.Show(LocalizedStrings.RestartDevicesOverviewViewModel_CancelRestart_Es_konnte_kein_Neustart_Job_unter_den_ausgewählten_Geräten_gefunden_werden, LocalizedStrings.MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten, MessageBoxButton.OK);
                return;
            }
            var filter = new MonJobFilter
            {
                I3Ds = restartJobs,
                OnlyActivatedJobs = true,
                LoadDeviceJobs = true
            };

            // The reload afterwards recomputes reboot states, so the cancelled devices lose their
            // Requested state.
            await _monJobService.DeleteMonJobs(filter);
            await LoadData();
        }

        private async Task RefreshDevices() => await LoadData();

        private async Task DeleteDevices(object deviceList)
        {
            // OfType skips items that are not RestartDeviceModel, unlike the Cast in the other
            // commands, so mixed selections do not throw here.
            List<int> i3dList = (deviceList as IList<object>)?.OfType<RestartDeviceModel>().Select(d => d.DeviceI3D).ToList();

            if (i3dList == null || !i3dList.Any())
            {
                System.Windows.MessageBox.Show(LocalizedStrings.RestartDevicesOverviewViewModel_NoDeviceSelected, LocalizedStrings.DeleteChildren_LöscheGerät, MessageBoxButton.OK);
                return;
            }
            var dialog = new DeleteDeviceConfirmationViewModel(_windowManager);
            var result = await dialog.ShowDialog();
            // The dialog result is nullable; anything other than an explicit true, including
            // closing the window, cancels the deletion.
            if (result != true)
            {
                return;
            }
            Result deleteResult;
            // The loading window is disposed before the outcome message is shown; a null result is
            // reported as a failure.
            using (LoadingWindow.Show(LocalizedStrings.DeleteChildren_LöscheGerät))
            {
                deleteResult = await _assetManagementServerService.DeleteAssetManagementDevices(i3dList);
            }
            System.Windows.MessageBox.Show(deleteResult != null && deleteResult.IsSuccess ? LocalizedStrings.RestartDevicesOverviewViewModel_Gerät_erfolgreich_entfernt : LocalizedStrings.RestartDevicesOverviewViewModel_Geräte_konnten_nicht_entfernt_werden, LocalizedStrings.DeleteChildren_LöscheGerät, MessageBoxButton.OK);
            if (deleteResult != null && deleteResult.IsSuccess)
            {
                await LoadData();
            }
        }

        private async Task RestartDevices(object deviceList)
        {

            var devices = (deviceList as IList<object>)?.Cast<RestartDeviceModel>()
                .ToList();
            if (devices == null || !devices.Any())
            {
                MessageBox.Show(LocalizedStrings.RestartDevicesOverviewViewModel_NoDeviceSelected, LocalizedStrings.RestartDevicesOverviewViewModel_Restart, MessageBoxButton.OK);
                return;
            }


            // The planning dialog is resolved from the container and opened at a fixed 450 by 250
            // size with the selected device ids. It does the scheduling itself, and a true result
            // triggers a reload to pick up the new jobs.
            var vm = IoC.Get<PlanningRestartViewModel>();
            var settings = WindowSettings.WithSize(450, 250, 450, 250);
            vm.Initialize(devices.Select(x => x.DeviceI3D).ToList());
            var result = await _windowManager.ShowDialogAsync(vm, null, settings);
            if (result.GetValueOrDefault())
            {
                await LoadData();
            }

            // Runs whether or not the dialog succeeded, rebuilding the rows from cached data with
            // new RestartDeviceModel instances.
            FilterDevices();
        }


    }
}
