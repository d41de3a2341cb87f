/*
 * View model for creating or editing an organisation unit, with a checklist of the customer's
 * active devices. Initialize stores the customer, the optional existing unit and the devices the
 * unit already holds, and fills in name and description. It then resets the device lists and loads
 * every active device of the customer, checking those already in the unit. Save creates or updates
 * the unit through the org-unit service. It publishes an OrgUnitChangedEvent with the returned
 * unit on the UI thread and closes the screen with a true result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.OrgUnits;

namespace DocuBoard.WPF.Views.OrgUnitMangement
{
    public class OrgUnitMangementViewModel : Screen
    {
        private readonly IEventAggregator _aggregator;
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;
        private readonly IAssetManagementServerService _deviceService;

        public OrgUnitMangementViewModel(IEventAggregator aggregator, IAssetMangementOrgUnitServerService orgUnitService, IAssetManagementServerService deviceService)
        {
            _aggregator = aggregator;
            _orgUnitService = orgUnitService;
            _deviceService = deviceService;
            DisplayName = LocalizedStrings.EditOrgUnitMangementViewModel_EditOrgUnitMangementViewModel_NeueOrganisationseinheitAnlegen;
        }

        private int _customerI3D;
        public AssetManagementOrgUnitDTO _existingUnit;
        public AssetManagementOrgUnitDTO SavedUnit { get; set; }

        public IList<AssetManagementDeviceDTO> AddedDevices { get; set; }
        public IList<AssetManagementDeviceDTO> RemovedDevices { get; set; }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                Set(ref _name, value);
                // Raising CanSave here keeps the Caliburn.Micro guard for Save in step with Name.
                // A blank or whitespace-only name disables saving.
                NotifyOfPropertyChange(() => CanSave);
            }
        }

        private ObservableCollection<WindowsSystemsOrgUnitViewModel> _devices;
        public ObservableCollection<WindowsSystemsOrgUnitViewModel> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        private WindowsSystemsOrgUnitViewModel _selectedDevice;
        public WindowsSystemsOrgUnitViewModel SelectedDevice
        {
            get => _selectedDevice;
            set => Set(ref _selectedDevice, value);
        }

        private string _description;
        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public bool CanSave => !string.IsNullOrWhiteSpace(this.Name);


        /// <summary>
        /// Devices the unit already holds; LoadDevices uses them only to decide which entries start
        /// checked.
        /// </summary>
        private IList<AssetManagementDeviceDTO> _devicesFromUnit;
        public async Task Initialize(int customerI3D, AssetManagementOrgUnitDTO existingUnit, IList<AssetManagementDeviceDTO> devicesFromUnit)
        {
            this._customerI3D = customerI3D;
            this._existingUnit = existingUnit;

            this._devicesFromUnit = devicesFromUnit;
            if (existingUnit != null)
            {
                this.Description = existingUnit.Description;
                this.Name = existingUnit.Name;
            }
            // Fresh collections on each call drop the devices and lists from an earlier
            // Initialize. LoadDevices adds items only when Devices is not null, so this must come
            // before the load.
            this.Devices = new ObservableCollection<WindowsSystemsOrgUnitViewModel>();
            this.RemovedDevices = new List<AssetManagementDeviceDTO>();
            this.AddedDevices = new List<AssetManagementDeviceDTO>();
            await LoadDevices();
        }

        public async Task Save()
        {
            // With an existing unit its I3D is sent as an update; otherwise UnitI3D 0 requests a
            // new unit.
            if (_existingUnit != null)
            {
                var unitDto = await _orgUnitService.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest
                {
                    Description = this.Description,
                    Name = this.Name,
                    CustomerI3D = _customerI3D,
                    UnitI3D = _existingUnit.I3D
                });

                SavedUnit = unitDto.Data;
            }
            else
            {
                var unitDto = await _orgUnitService.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest
                {
                    Description = this.Description,
                    Name = this.Name,
                    CustomerI3D = _customerI3D,
                    UnitI3D = 0
                });
                SavedUnit = unitDto.Data;
            }
            // Both branches publish the returned unit and then close with true, which reports
            // success to a caller that opened this screen as a dialog.
            await _aggregator.PublishOnUIThreadAsync(new OrgUnitChangedEvent(SavedUnit));
            await TryCloseAsync(true);
        }

        private async Task LoadDevices()
        {
            // Only the devices the service reports as active for this customer are listed.
            var systems = await _deviceService.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
            {
                CustomerI3D = _customerI3D
            });

            if (this.Devices != null)
            {
                foreach (AssetManagementDeviceDTO systemViewModel in systems.Data)
                {
                    var viewModel = new WindowsSystemsOrgUnitViewModel();
                    viewModel.Device = systemViewModel;

                    // Because && binds tighter than ||, a device counts as part of the unit when
                    // both GUIDs are non-null and equal, or both DeviceIds are non-zero and equal.
                    // For example, a unit device with a null GUID and DeviceId 42 matches a
                    // customer device with DeviceId 42. Two devices that both have DeviceId 0 and
                    // null GUIDs do not match.
                    if (_devicesFromUnit != null && _devicesFromUnit.Any(f =>
                        f.DeviceGuid != null && systemViewModel.DeviceGuid != null && f.DeviceGuid == systemViewModel.DeviceGuid ||
                        f.DeviceId != 0 && systemViewModel.DeviceId != 0 && f.DeviceId == systemViewModel.DeviceId
                        ))
                    {
                        viewModel.IsChecked = true;
                    }

                    this.Devices.Add(viewModel);
                }
            }
        }
    }
}
