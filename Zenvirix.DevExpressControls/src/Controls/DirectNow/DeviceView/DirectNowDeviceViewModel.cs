/*
 * Builds the detail pane for one selected search hit. Initialize starts two loads that are not
 * awaited and run side by side. One fetches the check results for the hit's I3D into LoadedChecks
 * and HasChecks. The other looks up the device tree entry and its rack image and wraps them in a
 * WindowsDeviceDashboardViewModel. Both report through bindable properties and share the IsLoading
 * flag, which each load sets back to false on every exit path it takes.
 */
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Zenvirix.DevExpressControls.Controls.DirectNow.Models;
using System.Linq;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ServerRack;
using TaldaLia.Bradefen.WebServices.Entities.DirectNow;
using Microsoft.VisualStudio.Threading;
using System.Collections.ObjectModel;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.DeviceView
{
    public class DirectNowDeviceViewModel : DirectNowBaseViewModel
    {
        #region Fields
        private readonly DirectNowDataModel _selectedResult;
        private readonly IDirectNowConnectorService _directNowService;
        private readonly IDeviceDashboardService _dashboardService;

        private bool _isLoading;
        private ObservableCollection<DirectNowChecksForDeviceDTO> _loadedChecks;
        private bool _hasChecks;
        private WindowsDeviceDashboardViewModel _deviceDashboardViewModel;
        #endregion

        #region Ctor
        public DirectNowDeviceViewModel(DirectNowDataModel selectedResult,
            IDirectNowConnectorService directNowService, IDeviceDashboardService dashboardService)
        {
            _selectedResult = selectedResult;
            _directNowService = directNowService;
            _dashboardService = dashboardService;
        }

        /// <summary>
        /// Must be called once after construction, because nothing loads before it. IsLoading is
        /// raised before either load starts.
        /// </summary>
        public void Initialize()
        {
            IsLoading = true;
            LoadChecks().Forget();
            LoadDevice().Forget();
        }

        /// <summary>
        /// Ends early and leaves DeviceDashboardViewModel null if the tree lookup fails, if it
        /// finds no device, or if the image lookup fails. The image lookup uses the I3D of the
        /// device that was found, not the I3D of the selected hit.
        /// </summary>
        private async Task LoadDevice()
        {
            var assetResult = await _dashboardService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter
            {
                I3Ds = _selectedResult.I3D.ObjectToList()
            });

            if (assetResult.Status != Bradefen.Interfaces.BL.ResultStatus.Success)
            {
                IsLoading = false;
                return;
            }

            var device = assetResult.Data?.FirstOrDefault();

            if (device == null)
            {
                IsLoading = false;
                return;
            }

            var imageResult = await _dashboardService.GetServerRackDeviceImages(new ServerRackDeviceImageFilter()
                { DeviceI3ds = device.I3D.ObjectToList() });

            if (imageResult.Status != Bradefen.Interfaces.BL.ResultStatus.Success)
            {
                IsLoading = false;
                return;
            }

            // The image is null when the lookup succeeded but returned nothing. The third argument
            // to Initialize tells the dashboard whether an image exists.
            var image = imageResult.Data.FirstOrDefault();

            // The dashboard is assigned before its Initialize is awaited, so the view binds to it
            // while it is still loading.
            DeviceDashboardViewModel = new WindowsDeviceDashboardViewModel(_dashboardService);

            await DeviceDashboardViewModel.Initialize(device, image, image != null);

            IsLoading = false;
        }

        /// <summary>
        /// A failed call or an empty result returns early. In that case HasChecks stays false and
        /// LoadedChecks stays null.
        /// </summary>
        private async Task LoadChecks()
        {
            var checkResult = await _directNowService.DirectNowGetCheckResultsForGivenDevice(_selectedResult.I3D);

            if (checkResult.Status != Bradefen.Interfaces.BL.ResultStatus.Success || 
                checkResult.Data.EmptyIfNull().Any() == false)
            {
                IsLoading = false;
                return;
            }

            HasChecks = true;
            LoadedChecks = new ObservableCollection<DirectNowChecksForDeviceDTO>(checkResult.Data);
            IsLoading = false;
        }
        #endregion

        #region Properties

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public WindowsDeviceDashboardViewModel DeviceDashboardViewModel
        {
            get => _deviceDashboardViewModel;
            set => Set(ref _deviceDashboardViewModel, value);
        }

        public ObservableCollection<DirectNowChecksForDeviceDTO> LoadedChecks
        {
            get => _loadedChecks;
            set => Set(ref _loadedChecks, value);
        }

        public bool HasChecks
        {
            get => _hasChecks;
            set => Set(ref _hasChecks, value);
        }
        #endregion
    }
}
