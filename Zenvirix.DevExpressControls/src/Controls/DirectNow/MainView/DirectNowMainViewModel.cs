/*
 * Drives an asset search screen. Each change of the search text that is not a repeat first updates
 * the hint and panels, then queries the DirectNow service. The hits are laid out as one flat list:
 * category rows carry an ID, and item rows point at that ID through ParentID. Picking a row that
 * is not a category builds a detail view model whose kind depends on its Type, and looks up the
 * row's entry in the device overview list. The host must await Initialize to fill that list and
 * call InitializeActions to supply the callbacks that the three session commands invoke with the
 * selected I3D.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;
using Zenvirix.DevExpressControls.Controls.DirectNow.DeviceView;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.Models;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Zenvirix.DevExpressControls.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DirectNow;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using Microsoft.VisualStudio.Threading;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.MainView
{
    public class DirectNowMainViewModel : Screen
    {
        #region Fields
        private readonly IDeviceDashboardService _dashboardService;
        private readonly IDirectNowConnectorService _directNowService;

        /// <summary>
        /// Supplies the customer-site device overview that Initialize loads into _devices.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly ISupRemoService _supRemoService;

        private bool _isLoading;
        private Visibility _hintVisibility;
        private ObservableCollection<DirectNowDataModel> _searchResult;
        private string _searchText;
        /// <summary>
        /// Never holds a category row, because the SelectedResult setter rejects them.
        /// </summary>
        private DirectNowDataModel? _selectedResult;
        private DirectNowBaseViewModel _selectedResultViewModel;

        /// <summary>
        /// These callbacks stay null until InitializeActions supplies them.
        /// </summary>
        private Action<int>? _startSupRemoSession;
        private Action<int>? _startDirectNowSession;
        private Action<int>? _startTeamviewerSession;

        /// <summary>
        /// Starts empty and is replaced by Initialize. SelectedResult matches entries here by I3D.
        /// </summary>
        private List<CustomerSiteDeviceOverviewDTO> _devices;
        /// <summary>
        /// Holds the overview entry for the current selection, or null. The SupRemo and Teamviewer
        /// can-execute checks read it.
        /// </summary>
        private CustomerSiteDeviceOverviewDTO _device;
        private Visibility _teamViewer;
        private Visibility _supremo;
        #endregion

        #region Ctor
        public DirectNowMainViewModel(IDirectNowConnectorService directNowService,
            IDeviceDashboardService dashboardService, ISupRemoService supRemoService, IAssetManagementServerService assetManagementServerService)
        {
            _supRemoService = supRemoService;
            _directNowService = directNowService;
            _dashboardService = dashboardService;
            _assetManagementServerService = assetManagementServerService;

            SearchResult = new ObservableCollection<DirectNowDataModel>();
            StartSupRemoSessionCommand = new DelegateCommand(StartSupRemoSession, CanStartSupRemoSession);
            // The DirectNow session needs only a selected row that is not a category. The other
            // two commands also need a matching Device.
            StartDirectNowSessionCommand = new DelegateCommand(StartDirectNowSession, () => SelectedResult?.IsCategory == false);
            StartTeamviewerSessionCommand = new DelegateCommand(StartTeamviewerSession, CanStartTeamviewerSession);
            _devices = new List<CustomerSiteDeviceOverviewDTO>();
        }

        #endregion

        #region Initialize
        public async Task Initialize()
        { 
            // An empty filter is passed here. Until this completes, every selection finds no
            // device, so the SupRemo and Teamviewer commands stay disabled.
            _devices = await _assetManagementServerService.GetCustomerSiteDeviceOverviewByFilter(new CustomerSiteDeviceOverviewFilter());
        }
        #endregion

        #region SupRemoCommandCheckExecute
        public bool CanStartSupRemoSession()
        {
            // With no selection, SelectedResult?.IsCategory yields null, and null == false is
            // false, so a missing selection disables the command just as a category row does.
            return SelectedResult?.IsCategory == false && Device?.SupRemoInstalled == true;
        }

        #endregion

        #region TeamviewerCommandCheckExecution

        public bool CanStartTeamviewerSession()
        {
            // Teamviewer needs a matched device that has a client id; whether the client is
            // installed is not checked.
            return SelectedResult?.IsCategory == false && Device?.TeamviewerClientId != null;
        }
        #endregion

        #region Properties

        #region SearchTextProperty
        public string SearchText
        {
            get => _searchText;
            // Every change that is not a repeat updates the hint and panels first, then starts a
            // search that is not awaited. A search whose text has changed meanwhile discards its
            // hits.
            set
            {
                if (_searchText == value) return;
                _searchText = value;
                SetVisibility();
                Search().Forget();
            }
        }
        #endregion

        #region Hint Vis
        public Visibility HintVisibility
        {
            get => _hintVisibility;
            set => Set(ref _hintVisibility, value);
        }
        #endregion

        #region LoadingIndicator
        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }
        #endregion

        #region SelectedResultViewModel
        public DirectNowBaseViewModel SelectedResultViewModel
        {
            get => _selectedResultViewModel;
            set => Set(ref _selectedResultViewModel, value);
        }
        #endregion

        /// <summary>
        /// Search replaces this collection as a whole, while SetVisibility clears the existing
        /// instance in place.
        /// </summary>
        public ObservableCollection<DirectNowDataModel> SearchResult
        {
            get => _searchResult;
            set => Set(ref _searchResult, value);
        }


        public DirectNowDataModel? SelectedResult
        {
            get => _selectedResult;
            set
            {
                // Selecting a category header is ignored, so the previous selection and its detail
                // view stay. Setting the same value again also does nothing.
                if(Equals(value, _selectedResult) || value?.IsCategory == true) return;
                _selectedResult = value;

                NotifyOfPropertyChange(() => SelectedResult);
                // Clearing the selection also clears Device, which disables the SupRemo and
                // Teamviewer commands.
                if (_selectedResult == null)
                {
                    Device = null;
                    return;
                }
                // The detail view is switched before Device is looked up, so Device matches the
                // new row only after this step.
                ShowDetailsViewForSelectedResult(_selectedResult);

                // Device is null when no overview entry has the same I3D, including before
                // Initialize has finished.
                Device = _devices.FirstOrDefault(x => x.I3D == _selectedResult.I3D);
            }
        }
        #endregion

        public ICommand StartSupRemoSessionCommand { get; set; }
        public ICommand StartDirectNowSessionCommand { get; set; }
        public ICommand StartTeamviewerSessionCommand { get; set; }

        public Visibility TeamViewer
        {
            get => _teamViewer;
            set => _teamViewer = value;
        }

        public Visibility Supremo
        {
            get => _supremo;
            set => _supremo = value;
        }

        /// <summary>
        /// Unlike the bindable properties above, TeamViewer, Supremo and Device only store their
        /// value and raise no change notification.
        /// </summary>
        public CustomerSiteDeviceOverviewDTO Device
        {
            get => _device;
            set => _device = value;
        }

        #region Methods
        //SetVisibiliyOfPanelsAndHint
        private void SetVisibility()
        {
            // The hint is shown only while the search text is null, empty or whitespace.
            HintVisibility = string.IsNullOrWhiteSpace(_searchText) ? Visibility.Visible : Visibility.Collapsed;

            if (string.IsNullOrWhiteSpace(_searchText))
            {
                SelectedResultViewModel = null;
                SearchResult.Clear();
                // This goes through the SelectedResult setter, so it also resets Device to null.
                SelectedResult = null;
            }
        }

        #region SetActions
        /// <summary>
        /// Must be called before any session command runs. Each callback receives the I3D of the
        /// selected row.
        /// </summary>
        public void InitializeActions(Action<int> startSupRemoSession, Action<int> startDirectNowSession, Action<int> startTeamviewerSession)
        {
            _startSupRemoSession = startSupRemoSession;
            _startDirectNowSession = startDirectNowSession;
            _startTeamviewerSession = startTeamviewerSession;
        }

        #endregion

        #region CommandExecutes

        //ExecuteSupRemoSession
        private void StartSupRemoSession()
        {
            // The can-execute check only allows a selected row that is not a category, which is
            // why _selectedResult is treated as non-null here.
            _startSupRemoSession.Invoke(_selectedResult!.I3D);
        }

        //ExecuteDirectNowSession
        private void StartDirectNowSession()
        {
            _startDirectNowSession.Invoke(_selectedResult!.I3D);
        }

        //ExecuteTeamviewerSession
        private void StartTeamviewerSession()
        {
            _startTeamviewerSession.Invoke(_selectedResult!.I3D);
        }

        #endregion

        #region Details logic

        //LoadDetailsView
        private void ShowDetailsViewForSelectedResult(DirectNowDataModel selectedResult)
        {
            // HardwareConfiguration, LinuxDevice, License, CeInOneDevice and
            // HardwareConfigurationLinux get a device view, and CustomerSite gets a customer-site
            // view. Every other listed type empties the detail pane.
            switch (selectedResult.Type)
            {
                case DirectNowIdentifier.HardwareConfiguration:
                    // Clearing first is replaced right away, because the loader assigns the new
                    // view model at its end.
                    SelectedResultViewModel = null;
                    LoadWindowsDeviceView(selectedResult);
                    return;
                case DirectNowIdentifier.LinuxDevice:
                    LoadWindowsDeviceView(selectedResult);
                    return;
                case DirectNowIdentifier.SupRemoRemote:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.MonitoredService:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.LdapGroup:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.License:
                    LoadWindowsDeviceView(selectedResult);
                    return;
                case DirectNowIdentifier.CeInOneDevice:
                    LoadWindowsDeviceView(selectedResult);
                    return;
                case DirectNowIdentifier.HardwareConfigurationLinux:
                    SelectedResultViewModel = null;
                    LoadWindowsDeviceView(selectedResult);
                    return;
                case DirectNowIdentifier.RawDevice:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.AdObject:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.CsvDevice:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.Printer:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.Callee:
                    SelectedResultViewModel = null;
                    return;
                case DirectNowIdentifier.CustomerSite:
                    SelectedResultViewModel = null;
                    LoadWCustomerSiteView(selectedResult);
                    return;
                case DirectNowIdentifier.WmiObject:
                    SelectedResultViewModel = null;
                    return;
                default:
                    // Any Type value not listed above throws, and because this runs inside the
                    // SelectedResult setter, so does the selection.
                    throw new ArgumentOutOfRangeException();
            }
        }

        //LoadDeviceView
        private void LoadWindowsDeviceView(DirectNowDataModel selectedResult)
        {
            // Initialize starts its loads without waiting, and the view model is shown at once, so
            // the pane displays its loading state.
            var deviceViewModel = new DirectNowDeviceViewModel(selectedResult, _directNowService, _dashboardService);
            deviceViewModel.Initialize();
            SelectedResultViewModel = deviceViewModel;
        }

        //LoadCustomerSiteView
        private void LoadWCustomerSiteView(DirectNowDataModel selectedResult)
        {
            var customerSiteViewModel = new Controls.DirectNow.CustomerSiteView.DirectNowCustomerSiteViewModel(selectedResult, _directNowService);
            // The customer-site Initialize returns a task, which is dropped here. Any failure in
            // it is not observed by this class.
            customerSiteViewModel.Initialize().Forget();
            SelectedResultViewModel = customerSiteViewModel;
        }
        #endregion

        //SearchAction
        private async Task Search()
        {
            // The flag is raised before the blank check, so blank text turns it straight back off.
            IsLoading = true;

            if (string.IsNullOrWhiteSpace(_searchText))
            {
                IsLoading = false;
                return;
            }

            // The text is captured before the await so that it can be compared with the current
            // text once the service answers.
            var searchText = _searchText;
            var resultList = await _directNowService.DirectNowSearchAllAssets(searchText);

            // A stale answer returns without touching IsLoading, because the newer search started
            // by the later text change controls the flag.
            if (searchText != _searchText) return;

            // On failure, the previous SearchResult stays on screen.
            if (resultList.Status != Bradefen.Interfaces.BL.ResultStatus.Success)
            {
                IsLoading = false;
                return;
            }

            // One counter numbers category rows first and hits after them. For example, hit types
            // A, A, B give categories A=0 and B=1, and hits 2, 3 and 4 with ParentID 0, 0 and 1.
            var id = 0;
            var resultModels = new List<DirectNowDataModel>();
            var allCategories = new List<DirectNowDataModel>();

            // One category row is made per distinct Type, with the enum description as its name.
            foreach (var assetType in resultList.Data.Select(x => x.Type).Distinct())
            {
                var category = new DirectNowDataModel
                {
                    ID = id++,
                    Type = assetType,
                    Name = assetType.GetEnumDescription(),
                    IsCategory = true,
                };
                resultModels.Add(category);
                allCategories.Add(category);
            }

            // CustomerInformation reads "(7) North / Depot" when a site name exists. Without one
            // it reads "(7) North " with a trailing space.
            resultModels.AddRange(resultList.Data.Select(x => new DirectNowDataModel
            {
                ID = id++,
                ParentID = allCategories.FirstOrDefault(y => y.Type == x.Type)?.ID,
                Name = x.Name,
                CustomerInformation = $"({x.CustomerI3D}) {x.CustomerName} " + (string.IsNullOrWhiteSpace(x.CustomerSiteName) ? "" : "/ " + x.CustomerSiteName),
                Type = x.Type,
                I3D = x.I3D
            }));

            // A new collection is assigned rather than filled in place, so a single change
            // notification swaps the whole list.
            SearchResult = resultModels.ToObservableCollection();
            IsLoading = false;
        }
        #endregion
    }
}
