/*
 * Loads a customer's organizational units through the org unit service and offers them as a
 * selectable list for the deployment group filter. Initialize blocks overlapping loads with
 * IsLoading and rebuilds OrgUnits. Selecting a unit raises FilterDependencyChanged, after which
 * IsFilterMatchDeviceI3D tests a device against that unit's assigned devices. The list starts with
 * a synthetic entry for devices that belong to no unit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.OrganizationalUnit {
    public class GroupOrganizationalUnitViewModel : Screen, IDeploymentGroupView {
        private readonly IAssetMangementOrgUnitServerService _orgUnitServerService;
        private int _customerI3D;
        private ObservableCollection<OrgUnit> _orgUnits;
        private OrgUnit _selectedOrgUnit;
        private bool _isLoading;

        public GroupOrganizationalUnitViewModel(IAssetMangementOrgUnitServerService orgUnitServerService) {
            _orgUnitServerService = orgUnitServerService;

            OrgUnits = new ObservableCollection<OrgUnit>();
        }
        /// <summary>
        /// Clears the list first, so when the service returns no data the view ends up empty,
        /// without even the synthetic all-devices entry.
        /// </summary>
        private async Task LoadOrganizationalUnits(int customerI3D, List<int> allDevicesI3Ds) {
            OrgUnits.Clear();

            List<OrgUnit> tempUnits = new List<OrgUnit>();

            var orgUnitDtosResult = await _orgUnitServerService.GetAllOrgUnitsFromCustomer(customerI3D);
            if (orgUnitDtosResult?.Data == null) {
                return;
            }

            // Units go in name order; each one's items are fetched on the thread pool and awaited
            // in turn, so requests run one at a time. FindChildrenFromRealDevices is not awaited
            // and may finish after this method returns.
            foreach (AssetManagementOrgUnitDTO unit in orgUnitDtosResult.Data.OrderBy(x => x.Name)) {
                Result<AssetManagementOrgUnitItemsDTO> itemsToOrgUnitResult = await Task.Run(() => _orgUnitServerService.GetItemsFromOrgUnit(unit.I3D));
                OrgUnit orgUnitToAdd = new OrgUnit(unit, itemsToOrgUnitResult.Data);
                tempUnits.Add(orgUnitToAdd);
                orgUnitToAdd.FindChildrenFromRealDevices(allDevicesI3Ds).Forget();
            }

            // Create a special «root»-item with that we can deploy to all devices available
            OrgUnit everyDeviceItem = new OrgUnit(new AssetManagementOrgUnitDTO() {
                Name = LocalizedStrings.DeploymentGroupView_AllDevicesWithoutAssignedOrganizationUnits
            }, new AssetManagementOrgUnitItemsDTO() {
                WindowsDevices = allDevicesI3Ds
                    .Where(x => !tempUnits.Any(f => f.AssignedDeviceI3Ds?.Any(c => c == x) == true))
                    .Select(x => new AssetManagementDeviceDTO() {I3D = x}).ToList()
            });
            // Added first so it heads the list; with all devices [1, 2, 3] and one unit whose
            // AssignedDeviceI3Ds is [2], this entry holds devices 1 and 3.
            OrgUnits.Add(everyDeviceItem);
            everyDeviceItem.FindChildrenFromRealDevices(allDevicesI3Ds).Forget();

            foreach (OrgUnit devicesAndSubunit in tempUnits) {
                OrgUnits.Add(devicesAndSubunit);
            }
        }

        public bool IsLoading {
            get => _isLoading;
            set {
                _isLoading = value; 
                NotifyOfPropertyChange();
            }
        }

        public ObservableCollection<OrgUnit> OrgUnits {
            get => _orgUnits;
            set {
                _orgUnits = value;
                NotifyOfPropertyChange();
            }
        }
        public OrgUnit SelectedOrgUnit {
            get => _selectedOrgUnit;
            set {
                _selectedOrgUnit = value;
                // Fires on every assignment, even of the same unit, and before the property-change
                // notification.
                FilterDependencyChanged?.Invoke(this, new EventArgs());
                NotifyOfPropertyChange();
            }
        }
        public DeploymentGroupViewType DeploymentGroupViewType => DeploymentGroupViewType.OrganizaionalUnit;

        public async Task Initialize(int customerI3D, List<int> deviceI3Ds) {
            _customerI3D = customerI3D;

            // A call made while a load is running returns at once without reloading, though the
            // customer id above is still overwritten.
            if (IsLoading) return;
            IsLoading = true;
            try {
                await LoadOrganizationalUnits(customerI3D, deviceI3Ds);
            } finally {
                // Reset in finally so a failed load does not leave later calls stuck behind the
                // guard.
                IsLoading = false;
            }
        }

        public bool IsFilterMatchDeviceI3D(int deviceI3D) {            
            // No selection means no device matches.
            return SelectedOrgUnit?.AssignedDeviceI3Ds.Contains(deviceI3D) ?? false;
        }

        public event EventHandler FilterDependencyChanged;
    }
}
