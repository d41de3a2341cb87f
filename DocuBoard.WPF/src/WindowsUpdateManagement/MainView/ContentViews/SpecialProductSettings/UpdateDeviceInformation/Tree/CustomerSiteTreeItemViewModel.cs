/*
 * Tree node for one customer site that, when expanded, groups the site's devices by install state
 * for a single Windows update. Initialize hands in the site, the update, its install history and
 * the devices, and must run before LoadData or DisplayText, which read them. LoadData then fetches
 * the update's jobs from the web service and builds the device lists for installed, not installed,
 * pending and failed devices. Only the non-empty lists become child category nodes, each resolved
 * from the IoC container and initialized with its devices and state.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree
{
    public class CustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        private CustomerSiteDTO _customerSite;
        /// <summary>
        /// Install history rows supplied by the caller, matched to devices by DeviceI3D; this class
        /// applies no update filter of its own to them.
        /// </summary>
        private List<AssetManagementWindowsUpdateHistoryDTO> _updateHistoryData;
        private WindowsUpdateManagementSettingsModel _update;

        /// <summary>
        /// Starts as an empty list in the constructor, so LoadData can run its queries even before
        /// Initialize supplies the real devices.
        /// </summary>
        private List<AssetManagementDeviceDTO> _devices;

        public CustomerSiteTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);

            Devices = new List<AssetManagementDeviceDTO>();
            IsLoaded = false;
        }

        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;
            set => Set(ref _customerSite, value);
        }

        public WindowsUpdateManagementSettingsModel Update
        {
            get => _update;
            set => Set(ref _update, value);
        }

        public List<AssetManagementDeviceDTO> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        public bool IsLoaded
        {
            get;
            set;
        }

        public override string DisplayText => CustomerSite.Name;

        /// <summary>
        /// Returns this, so a caller can create, initialize and add the node in one expression.
        /// </summary>
        public CustomerSiteTreeItemViewModel Initialize(CustomerSiteDTO customerSite, List<AssetManagementWindowsUpdateHistoryDTO> updateHistorieData, WindowsUpdateManagementSettingsModel update, List<AssetManagementDeviceDTO> devices)
        {
            CustomerSite = customerSite;
            Update = update;

            _updateHistoryData = updateHistorieData;
            Devices = devices;
            return this;
        }

        public override async Task LoadData()
        {
            // Returns early when the node is already loaded; otherwise the children are cleared
            // and rebuilt, so repeated calls do not stack duplicate categories.
            if (IsLoaded)
            {
                return;
            }

            Children.Clear();

            // The job query is filtered by the update's GUID; its Data list feeds the pending and
            // error groups below.
            var updateJobResult = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter { UpdateGUID = Update.Update.UpdateGUID });
            List<AssetManagementWindowsUpdateJobDTO> updateJobs = updateJobResult.Data;

            // A device counts as installed when at least one history row for its I3D has
            // IsInstalled set.
            var installedDevices = Devices.Where(x => _updateHistoryData.Any(y => y.IsInstalled && y.DeviceI3D == x.I3D)).ToList();

            // This is the complement of the installed set, so each device lands in exactly one of
            // these first two groups.
            var notInstalledDevices = Devices.Where(x => !_updateHistoryData.Any(f => f.IsInstalled && x.I3D == f.DeviceI3D)).ToList();

            // Pending devices are also in the not-installed group. For example, a device with a
            // Pending job and no installed history row appears under both NotInstalled and
            // SetToInstall.
            var deviceSetToInstalledDevices = Devices.Where(x => updateJobs.Any(y => y.UpdateGUID == Update.Update.UpdateGUID && y.DeviceI3D == x.I3D && y.JobState == global::Bradefen.Interfaces.DocuBoard.Device.UpdateInstallationJobStateEnum.Pending) && !_updateHistoryData.Any(f => f.IsInstalled && x.I3D == f.DeviceI3D)).ToList();

            // The error group ignores the history, so a device with an Error job can also be
            // listed as installed or not installed.
            var deviceErrorDevices = Devices.Where(x => updateJobs.Any(y => y.UpdateGUID == Update.Update.UpdateGUID && y.DeviceI3D == x.I3D && y.JobState == global::Bradefen.Interfaces.DocuBoard.Device.UpdateInstallationJobStateEnum.Error)).ToList();

            // Children are added in a fixed order: installed, not installed, set to install, then
            // error.
            if (installedDevices.Any())
            {
                var categoryItem = IoC.Get<UpdateDeviceInformationCategoryTreeItemViewModel>().Initialize(installedDevices, InstallationInformationenum.Installed);
                Children.Add(categoryItem);
            }

            if (notInstalledDevices.Any())
            {
                var categoryItem = IoC.Get<UpdateDeviceInformationCategoryTreeItemViewModel>().Initialize(notInstalledDevices, InstallationInformationenum.NotInstalled);
                Children.Add(categoryItem);
            }

            if (deviceSetToInstalledDevices.Any())
            {
                var categoryItem = IoC.Get<UpdateDeviceInformationCategoryTreeItemViewModel>().Initialize(deviceSetToInstalledDevices, InstallationInformationenum.SetToInstall);
                Children.Add(categoryItem);
            }

            if (deviceErrorDevices.Any())
            {
                var categoryItem = IoC.Get<UpdateDeviceInformationCategoryTreeItemViewModel>().Initialize(deviceErrorDevices, InstallationInformationenum.Error);
                Children.Add(categoryItem);
            }
        }
    }
}
