/*
 * Loads, for one selected DirectNow entry, a display name and the active asset-management devices
 * at that customer site. Initialize sets IsLoading, then awaits the site lookup followed by the
 * device lookup, and clears IsLoading at the end. Both lookups go through the injected connector
 * service and use the selected entry's I3D as the site key. A lookup whose status isn't Success
 * leaves its property unchanged and reports no error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Collections.ObjectModel;
using DevExpress.Xpf.Grid;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.BL;
using Zenvirix.DevExpressControls.Controls.DirectNow.Models;
using Zenvirix.DevExpressControls.Controls.DirectNow.Interfaces;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Zenvirix.MVVM.Util.Util.Extensions;
namespace Zenvirix.DevExpressControls.Controls.DirectNow.CustomerSiteView
{
    public class DirectNowCustomerSiteViewModel : DirectNowBaseViewModel
    {
        #region Private Fields
        private readonly DirectNowDataModel _selectedResult;
        private readonly IDirectNowConnectorService _directNowService;
        private ObservableCollection<AssetManagementDeviceDTO> _devices;
        private bool _isLoading;
        private string _name;
        #endregion
        #region Constructor

        public DirectNowCustomerSiteViewModel(DirectNowDataModel selectedResult,
            IDirectNowConnectorService directNowService)
        {
            _selectedResult = selectedResult;
            _directNowService = directNowService;
        }
        #endregion
        #region Public Methodes

        /// <summary>
        /// The two loads run one after the other, not in parallel; devices are requested only after
        /// the site lookup has finished.
        /// </summary>
        public async Task Initialize()
        {
            IsLoading = true;
            await LoadCustomerSite(_selectedResult);
            await LoadDevicesForCustomerSite(_selectedResult);
            IsLoading = false;
        }
        #endregion
        #region Private Methodes

        private async Task LoadCustomerSite(DirectNowDataModel selectedResult)
        {
            // The site filter takes a collection of keys, built here from the selected entry's
            // single I3D.
            var result = await _directNowService.GetCustomerSites(new CustomerSiteFilter() { SiteI3Ds = selectedResult.I3D.ObjectToList() });
            if (result.Status != ResultStatus.Success)
            {
                return;
            }
            // Name shows the first returned site's CustomerI3D as text, not a site name. When no
            // site comes back, FirstOrDefault gives null and Name becomes null.
            Name = result.Data.FirstOrDefault()?.CustomerI3D.ToString();

        }
        private async Task LoadDevicesForCustomerSite(DirectNowDataModel selectedResult)
        {
            // Devices are filtered by CustomerSiteI3D, using the same I3D as the site lookup.
            var result = await _directNowService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter() {CustomerSiteI3D = selectedResult.I3D});
            if (result.Status != ResultStatus.Success)
            {
                return;
            }
            // The returned data is copied into a new ObservableCollection, which replaces the
            // whole list rather than updating the old one in place.
            Devices = new ObservableCollection<AssetManagementDeviceDTO>(result.Data);
        }

        #endregion
        #region Properites
        public ObservableCollection<AssetManagementDeviceDTO> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }
        #endregion
    }
}
