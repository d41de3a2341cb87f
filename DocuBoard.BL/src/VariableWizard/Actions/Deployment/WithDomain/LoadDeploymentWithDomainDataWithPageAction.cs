/*
 * Loads, for the customer chosen on another page, that customer's devices and the deployable
 * packages in parallel, and pushes each result to the other pages. Once both loads finish, every
 * device is updated with the versions of all packages and the device list is pushed again. Loading
 * runs only when the selected customer differs from the one last requested, so returning to the
 * page for the same customer does not reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Domain;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class
        LoadDeploymentWithDomainDataWithPageAction : VariableWizardWithPageAction
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private readonly IAssetManagementServerService _serverService;
        
        /// <summary>
        /// Set only by OnOtherPagePushData. MainTask does nothing while it is null.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        /// <summary>
        /// Id of the customer whose data was last requested; it starts at 0.
        /// </summary>
        private int _loadedForCustomerI3D;

        public LoadDeploymentWithDomainDataWithPageAction(IAssetManagementServerService serverService,
            IMessageManager messageManager, IPackageManagerService packageManagerService) : 
            base()
        {
            _serverService = serverService;
            _messageManager = messageManager;
            _packageManagerService = packageManagerService;
        }

        public List<PackageViewModel> Packages { get; set; }
        public List<DeploymentDevice> Devices { get; set; }

        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is 
            InventoryWizardPageCustomerSelected customerChanged)
            {
                _userSelectedCustomer = customerChanged.Customer;
            }
        }

        protected override async Task MainTask(CancellationToken token)
        {
            if (_userSelectedCustomer == null || _userSelectedCustomer.Customer.I3D == _loadedForCustomerI3D)
            {
                return;
            }
            
            // The id is recorded before loading starts, so a later MainTask for the same customer
            // returns at the check above, whatever the outcome of this load.
            _loadedForCustomerI3D = _userSelectedCustomer.Customer.I3D;
            
            StatusMessage = "GENERALLOADING"; 

            // Both loads run concurrently. Each sets its own property and pushes its own data
            // independently of the other.
            var tasks = new List<Task>();
            
            tasks.Add(SearchDevices());
            tasks.Add(LoadPackages());

            await Task.WhenAll(tasks);

            // Runs only after both loads, because it needs Devices and Packages together.
            UpdateCurrentVersionListInDevices();
        }

        private void UpdateCurrentVersionListInDevices()
        {
            // If a load returned early, its property keeps its earlier value or null. When either
            // is null, no version update is made or pushed.
            if (Devices == null || Packages == null)
            {
                return;
            }

            var allVersions = Packages.SelectMany(x => x.Versions).ToList();

            foreach (var device in Devices)
            {
                device.UpdateInstalledPackageVersions(allVersions);
            }
            
            this.PushData(new DeploymentDevicesLoadedData(Devices));
        }

        private async Task LoadPackages()
        {
            // The service call and view-model construction run on a thread-pool thread through
            // Task.Run. A null result signals a failed request and leaves Packages unchanged.
            var packages = await Task.Run(async () =>
            {
                var result = await _packageManagerService.GetDeployablePackages(
                    new DeployablePackageFilter {LoadVersionList = true});

                if (result.IsSuccess == false)
                {
                    return null;
                }

                var packageExtendedViewModels = new List<PackageViewModel>();

                foreach (var package in result.Data.Select(package => new PackageViewModel(package, _messageManager, _packageManagerService)))
                {
                    // Picks the newest version by parsing version strings, so "1.10" ranks above
                    // "1.9". FirstOrDefault forces the sort inside the try, so a string
                    // System.Version cannot parse throws here, and the fallback then picks the
                    // highest I3D. Null Versions leaves SelectedVersion null.
                    try
                    {
                        package.SelectedVersion = package.Versions?.OrderByDescending(x =>
                            new System.Version(x.Version)).FirstOrDefault();
                    }
                    catch
                    {
                        package.SelectedVersion = package.Versions?.OrderByDescending(x => x.I3D).FirstOrDefault();
                    }

                    packageExtendedViewModels.Add(package);
                }

                return packageExtendedViewModels;
            });

            if (packages == null)
            {
                return;
            }

            // Sorted by vendor and then by name before storing and pushing.
            Packages = packages.OrderBy(x => x.Vendor).ThenBy(x => x.Name).ToList();
            this.PushData(new DeploymentPackagesLoadedData(Packages));
        }

        public async Task SearchDevices()
        {
            var deviceList = new List<DeploymentDevice>();

            try
            {
                // The request excludes the three listed device classes from the customer's
                // devices.
                var objectsResult = await _serverService.GetAssetManagementDeviceShortList(new AssetManagementDeviceShortFilter
                {
                    CustomerI3D = _userSelectedCustomer.Customer.I3D,
                    DeviceClassNotEqual = new List<string>
                    {
                        "EVTETO_ESXI",
                        "DOCUBOARD_SERVER",
                        "DOCUBOARD_CLIENT"
                    }
                });

                if (objectsResult.IsError)
                {
                    _messageManager.ShowError(
                        "PACKAGEDEPLOYMENTLOADDEVICESFAILED " + objectsResult.Message,
                        "GENERALERROR",
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);
                    
                    return;
                }
                
                // A null IsSystemCralwerInstalled value becomes false.
                deviceList.AddRange(objectsResult.Data.Select(
                    x => new DeploymentDevice(x.I3D,
                        x.ShortName,
                        x.DeviceClass,
                        x.ApplicationList,
                        x.IsSystemCralwerInstalled.GetValueOrDefault())));
            }
            catch (Exception ex)
            {
                // After an exception, the method still goes on to load OS data, using whatever
                // deviceList holds at that point.
                _messageManager.ShowError(
                    "PACKAGEDEPLOYMENTLOADDEVICESFAILED " + ex.Message,
                    "GENERALERROR",
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);
            }
            
            var assetOsResult = await _serverService.GetAssetManagementOsByCustomerId(_userSelectedCustomer.Customer.I3D);

            if (assetOsResult.IsError)
            {
                _messageManager.ShowError(
                    "PACKAGEDEPLOYMENTLOADDEVICESFAILED " + assetOsResult.Message,
                    "GENERALERROR",
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Error);
                    
                return;
            }

            // OS entries are matched to devices by id, taking the first matching device. Entries
            // whose device is not in the list are skipped.
            if (assetOsResult.Data != null)
            {
                foreach (var deviceOs in assetOsResult.Data)
                {
                    var osDevice = deviceList.FirstOrDefault(x => x.I3D == deviceOs.DeviceI3D);

                    if (osDevice != null)
                    {
                        osDevice.DeviceOs = deviceOs;
                    }
                }
            }

            // Devices is replaced only when the method gets past both error returns; otherwise it
            // keeps its previous value.
            Devices = deviceList;
            this.PushData(new
                DeploymentWithDomainDevicesWizardData(Devices));
        }
    }
}
