/*
 * Loads one device's antivirus state into bound collections through two services: its open
 * threats, its policy deactivations, and its scan results joined to their scans. Commands mark the
 * threats held in SelectedThreats with an action and save them back, or delete the selected
 * deactivation. Initialize fills the collections that the commands and the view rely on.
 * SelectedThreats is the state the three order commands share.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.General;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DevExpress.Mvvm;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceAntivirus
{
    public class DeviceAntivirusDashboardViewModel :  Screen
    {

        private readonly IAssetManagementServerService _serverService;
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;

        private CustomerSiteDeviceOverviewDTO _device;
        private ObservableCollection<AntivirusThreatDTO> _antivirusThreats;
        private ObservableCollection<AntivirusThreatDTO> _selectedThreats;
        
        private ObservableCollection<DeviceAntivirusScanResultModel> _scanResults;
        private ObservableCollection<AssetManagementAntivirusPolicyDeactivationDTO> _policyDeactivations;

        private AssetManagementAntivirusPolicyDeactivationDTO _selectedDeactivation;


        public DeviceAntivirusDashboardViewModel(IAssetManagementServerService serverService, IAssetManagementAntivirusProductService antivirusProductService)
        {
            _serverService = serverService;
            _antivirusProductService = antivirusProductService;
            // SelectedThreats is created here rather than in Initialize. Before anything is
            // selected, the order commands loop over an empty collection and save an empty list
            // instead of failing on null.
            SelectedThreats = new ObservableCollection<AntivirusThreatDTO>();

            InitCommands();
        }

        public async Task Initialize(int deviceI3d)
        {
            // Each filter carries a one-element list, so every query covers only this device.
            // First throws an InvalidOperationException if no device matches.
            Device = (await _serverService.GetCustomerSiteDeviceOverviewByFilter(new CustomerSiteDeviceOverviewFilter()
            {
                DeviceI3Ds = deviceI3d.ObjectToList()
            })).First();

            var threatsResult = await _antivirusProductService.GetAntivirusThreatsByFilter(new AntivirusThreatFilter() { DeviceI3Ds = deviceI3d.ObjectToList() });
            // Threats whose status is Done are left out. OrderDoNothing sets that status, but the
            // affected threats only disappear on the next Initialize.
            AntivirusThreats = threatsResult.Data.Where(x => x.ThreatTaskStatus != ThreatTaskStatus.Done).ToObservableCollection();

            var deactivationResults = await _antivirusProductService.GetAntivirusPolicyDeactivations(new AssetManagementAntivirusPolicyDeactivationFilter() { DeviceI3Ds = deviceI3d.ObjectToList() });
            PolicyDeactivations = deactivationResults.Data.ToObservableCollection();



            var scanResults = await _antivirusProductService.GetAntivirusPolicyScanResults(new AssetManagementAntivirusPolicyScanResultFilter()
            {
                DeviceI3Ds = deviceI3d.ObjectToList()
            });

            // With no scan results the method stops here, and ScanResults keeps its previous value
            // (null on the first load) rather than becoming empty.
            if (!scanResults.Any())
            {
                return;
            }

            var scans = await _antivirusProductService.GetAntivirusPolicyScans(
                new AssetManagementAntivirusPolicyScanFilter()
                {
                    I3Ds = scanResults.Select(x => x.ScanI3D).ToList()
                });

            // Each result is paired with the scan whose I3D equals its ScanI3D, and Scan stays
            // null if no such scan came back. For example, results with ScanI3D 5, 5 and 7 request
            // scans 5, 5 and 7, and the two rows for 5 share the same scan.
            ScanResults = scanResults.Select(x => new DeviceAntivirusScanResultModel()
            {
                Result = x,
                Scan = scans.FirstOrDefault(y => y.I3D == x.ScanI3D)
            }).ToObservableCollection();
        }

        private void InitCommands()
        {
            OrderDeleteCommand = new AsyncCommand(OrderDelete);
            OrderReleaseCommand = new AsyncCommand(OrderRelease);
            OrderDoNothingCommand = new AsyncCommand(OrderDoNothing);

            DeleteDeactivationCommand = new AsyncCommand(DeletePolicyDeactivation);
        }

        private async Task DeletePolicyDeactivation()
        {
            // With no deactivation selected, nothing is sent and nothing is removed.
            if (SelectedDeactivation == null)
            {
                return;
            }
            await _antivirusProductService.DeleteAntivirusPolicyDeactivations(new AssetManagementAntivirusPolicyDeactivationFilter()
            {
                I3Ds = SelectedDeactivation.I3D.ObjectToList()
            });

            // The row is removed locally only after the server call returns, so an exception from
            // the delete leaves it in the list.
            PolicyDeactivations.Remove(SelectedDeactivation);
        }

        private async Task OrderRelease()
        {
            // The threat objects are edited in place before saving, so bound rows already show
            // Release and Pending while the save is still running.
            foreach (var threat in SelectedThreats)
            {
                threat.ThreatTask = ThreatTask.Release;
                threat.ThreatTaskStatus = ThreatTaskStatus.Pending;
                threat.LastActionTime = DateTime.Now;
            }
            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.ToList());
        }

        private async Task OrderDelete()
        {
            // Same steps as OrderRelease, but the task is set to Delete.
            foreach (var threat in SelectedThreats)
            {
                threat.ThreatTask = ThreatTask.Delete;
                threat.ThreatTaskStatus = ThreatTaskStatus.Pending;
                threat.LastActionTime = DateTime.Now;
            }
            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.ToList());
        }

        private async Task OrderDoNothing()
        {
            // Only the status changes, to Done. ThreatTask and LastActionTime keep their earlier
            // values, unlike in the other two orders.
            foreach (var threat in SelectedThreats)
            {
                threat.ThreatTaskStatus = ThreatTaskStatus.Done;
            }
            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.ToList());
        }
        #region Commands

        public ICommand OrderReleaseCommand { get; set; }
        public ICommand OrderDeleteCommand { get; set; }

        public ICommand OrderDoNothingCommand { get; set; }

        public ICommand DeleteDeactivationCommand { get; set; }


        #endregion Commands

        #region Properties

        public CustomerSiteDeviceOverviewDTO Device
        {
            get => _device;
            // Set stores the value and raises PropertyChanged only when it differs from the
            // current one, and each property below follows the same pattern.
            set => Set(ref _device, value);
        }

        public ObservableCollection<AntivirusThreatDTO> AntivirusThreats
        {
            get => _antivirusThreats;
            set => Set(ref _antivirusThreats, value);
        }

        public ObservableCollection<AntivirusThreatDTO> SelectedThreats
        {
            get => _selectedThreats;
            set => Set(ref _selectedThreats, value);
        }

        public ObservableCollection<DeviceAntivirusScanResultModel> ScanResults
        {
            get => _scanResults;
            set => Set(ref _scanResults, value);
        }

        public ObservableCollection<AssetManagementAntivirusPolicyDeactivationDTO> PolicyDeactivations
        {
            get => _policyDeactivations;
            set => Set(ref _policyDeactivations, value);
        }


        public AssetManagementAntivirusPolicyDeactivationDTO SelectedDeactivation
        {
            get => _selectedDeactivation;
            set => Set(ref _selectedDeactivation, value);
        }

        #endregion Properties
    }

    /// <summary>
    /// One grid row pairs a scan result with its scan. Scan can be null when the scan lookup
    /// returned no match.
    /// </summary>
    public class DeviceAntivirusScanResultModel
    {
        public AssetManagementAntivirusPolicyScanDTO Scan { get; set; }
        public AssetManagementAntivirusPolicyScanResultDTO Result { get; set; }
    }
}
