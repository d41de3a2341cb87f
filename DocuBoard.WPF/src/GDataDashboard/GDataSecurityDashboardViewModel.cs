/*
 * Loads open G Data threats and open web-content-control whitelist requests, joins each with its
 * device-tree entry and customer, and lets the user release or reject the selected items on the
 * active tab. DoInitialize runs both loads concurrently and then publishes
 * OnGDataThreatInteraction. Release and Reject route on SelectedTab (0 is threats, anything else
 * is whitelist requests), write changes through the antivirus service, remove handled rows and
 * publish the same event. The two headers are computed from collection counts, so each path that
 * changes a collection raises their change notification explicitly.
 */
using Caliburn.Micro;

using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;

using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Events.Security;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.AntiVirManagment.Dashboard;
using DocuBoard.WPF.Views.EvenlogDashboard;
using DocuBoard.WPF.Views.GDataDashboard.Models;

using JetBrains.Annotations;

using Newtonsoft.Json;

using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

using GarteRex.WebServices.Core;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

using ProductType = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.ProductType;

namespace DocuBoard.WPF.Views.GDataDashboard
{
    /// <summary>
    /// Dashboard view model with two lists, one per tab; the service calls below are its only
    /// persistence, since Save is not supported.
    /// </summary>
    public class GDataSecurityDashboardViewModel : RiverViewModel
    {
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;
        private readonly IAssetManagementServerService _serverService;
        private readonly ICustomerService _customerService;

        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Assigned in InitCommands rather than the constructor, so they stay null until the base
        /// class runs that method.
        /// </summary>
        public ICommand ReleaseCommand { get; set; }
        public ICommand RejectCommand { get; set; }
        public ICommand RefreshCommand { get; set; }

        private ObservableCollection<GDataWebContentControlWhitelistModel> _whitelistRequests;

        public ObservableCollection<GDataWebContentControlWhitelistModel> WhitelistRequests
        {
            get => _whitelistRequests;
            set => Set(ref _whitelistRequests, value);
        }

        private ObservableCollection<AntivirusThreatModel> _threats;

        private int _selectedTab;

        private ObservableCollection<GDataWebContentControlWhitelistModel> _selectedWhitelistRequests;

        /// <summary>
        /// Created once in the constructor and never replaced in this class; Release and Reject
        /// read whatever the view has put into them.
        /// </summary>
        public ObservableCollection<GDataWebContentControlWhitelistModel> SelectedWhitelistRequests
        {
            get => _selectedWhitelistRequests;
            set => Set(ref _selectedWhitelistRequests, value);
        }

        public ObservableCollection<AntivirusThreatModel> Threats
        {
            get => _threats;
            set => Set(ref _threats, value);
        }

        private ObservableCollection<AntivirusThreatModel> _selectedThreats;

        public ObservableCollection<AntivirusThreatModel> SelectedThreats
        {
            get => _selectedThreats;
            set => Set(ref _selectedThreats, value);
        }

        private ObservableCollection<EventlogDashboardChartItem> _threatDiagramData;

        public ObservableCollection<EventlogDashboardChartItem> ThreatDiagramData
        {
            get { return _threatDiagramData; }
            set { Set(ref _threatDiagramData, value); }
        }

        /// <summary>
        /// Value 0 routes Release and Reject to threats; any other value routes them to whitelist
        /// requests.
        /// </summary>
        public int SelectedTab { get => _selectedTab; set => Set(ref _selectedTab, value); }

        /// <summary>
        /// A computed property with no setter-driven notification; a null collection shows a count
        /// of 0.
        /// </summary>
        public string ThreatsHeader => String.Format(LocalizedStrings.GDataSecurityDashboardViewModel_ThreatsHeader_Bedrohungen___0__, Threats?.Count ?? 0);
        public string WebContentControlHeader => String.Format(Translation.GDataSecurityDashboardViewModel_WebContentControlHeader_Anfragen___0__, WhitelistRequests?.Count ?? 0);

        public GDataSecurityDashboardViewModel(IMessageManager messageManager, IAssetManagementAntivirusProductService antivirusProductService, IAssetManagementServerService serverService, ICustomerService customerService, IEventAggregator eventAggregator) : base(messageManager, Translation.GDataSecurityDashboardViewModel_GDataSecurityDashboardViewModel_Bedrohungsmanagement, WindowSettingsHelper.Large, true)
        {
            _antivirusProductService = antivirusProductService;
            _serverService = serverService;
            _customerService = customerService;
            _eventAggregator = eventAggregator;

            // Created up front so the Any() checks in Release and Reject work on an empty
            // collection instead of throwing on null before the view binds a selection.
            SelectedWhitelistRequests = new ObservableCollection<GDataWebContentControlWhitelistModel>();
            SelectedThreats = new ObservableCollection<AntivirusThreatModel>();
        }

        public override void InitCommands()
        {
            RefreshCommand = new AsyncCommand(Initialize);
            ReleaseCommand = new AsyncCommand(Release);
            RejectCommand = new AsyncCommand(Reject);

            base.InitCommands();
        }

        protected override async Task DoInitialize()
        {
            // The two loads write separate collections and headers, so they can run in parallel;
            // the event is published only after both have finished.
            await Task.WhenAll(LoadWhitelistRequests(), LoadThreats());

            await _eventAggregator.PublishOnUIThreadAsync(new OnGDataThreatInteraction());
        }

        private async Task LoadThreats()
        {
            // The filter restricts results to the G Data product type; handled and unhandled
            // threats both come back.
            var threats = await _antivirusProductService.GetAntivirusThreatsByFilter(new()
            {
                ProductTypes = new() { ProductType.Gdata }
            });

            var threatsList = threats.Data.ToList();

            // Open means no ThreatTask yet; Release and Reject set one, so handled threats drop
            // out of the list on the next load.
            var openThreats = threatsList.Where(x => x.ThreatTask == null).ToList();

            // The chart uses every returned threat, open or handled, counted per calendar day:
            // detections at 09:00, 14:00 and 23:59 on one day give a single item with Amount 3. It
            // is set before the empty check, so an empty result also clears the chart.
            ThreatDiagramData = threats.Data.GroupBy(x => x.DetectionTime.Date).Select(x => new EventlogDashboardChartItem { Amount = x.Count(), Time = x.Key }).ToObservableCollection();

            // When no threats come back, Threats is cleared and the header is updated along with
            // the chart.
            if (!threatsList.Any())
            {
                Threats = [];
                NotifyOfPropertyChange(() => ThreatsHeader);
                return;
            }

            var devices = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO>();
            // Distinct device IDs are requested in batches of 500 per call, so 1,200 distinct IDs
            // make three calls of 500, 500 and 200. If every threat is already handled, no call is
            // made and the list below ends up empty.
            foreach (var batch in openThreats.Select(x => x.DeviceI3D).Distinct().Batch(500))
            {
                var result = await _serverService.GetAssetManagementDeviceTreeInformation(new()
                {
                    I3Ds = batch
                });

                devices.AddRange(result.Data);
            }

            // An empty search string is passed and the full result is used as a lookup table by
            // CustomerI3D; an unmatched customer leaves Customer null while the row is still
            // added.
            var customers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

            // Replacing the collection raises one Threats change; the adds that follow do not
            // touch ThreatsHeader, hence the notification at the end.
            Threats = [];

            foreach (var threat in openThreats)
            {
                var device = devices.FirstOrDefault(x => x.I3D == threat.DeviceI3D);

                // A threat whose device is missing from the device-tree result is skipped, so it
                // is neither shown nor counted in the header.
                if (device != null)
                    Threats.Add(new(){ Threat = new(threat), Device = device, Customer = customers.Data.FirstOrDefault(y => y.I3D == device.CustomerI3D) });
            }

            NotifyOfPropertyChange(() => ThreatsHeader);
        }

        private async Task LoadWhitelistRequests()
        {
            // Only requests with status Open are fetched; approved and rejected ones stay out of
            // the list.
            var whitelistRequests = await _antivirusProductService.GetWebContentControlWhitelistRequests(new()
            {
                Status = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.GDataWebContentControlWhitelistRequestStatus.Open
            });

            // With no open requests, WhitelistRequests is cleared and the header is updated before
            // the method returns.
            if (!whitelistRequests.Any())
            {
                WhitelistRequests = new();
                NotifyOfPropertyChange(() => WebContentControlHeader);
                return;
            }

            // Unlike the threat path, all device IDs go in a single request, without batching or
            // removing duplicates.
            var devices = await _serverService.GetAssetManagementDeviceTreeInformation(new()
            {
                I3Ds = whitelistRequests.Select(x => x.DeviceI3D).ToList()
            });

            var customers = await _customerService.SearchCustomersWithAssetManagementEntrys(string.Empty);

            WhitelistRequests = new();

            foreach (var whitelistRequest in whitelistRequests)
            {
                // Requests whose device is not returned are dropped from the list and the header
                // count.
                var device = devices.Data.FirstOrDefault(x => x.I3D == whitelistRequest.DeviceI3D);

                if (device != null)
                    WhitelistRequests.Add(new() { WhitelistRequest = new(whitelistRequest), Device = device, Customer = customers.Data.FirstOrDefault(y => y.I3D == device.CustomerI3D) });
            }

            NotifyOfPropertyChange(() => WebContentControlHeader);
        }

        private async Task Release()
        {
            if (SelectedTab == 0)
                await ReleaseThreats();
            else
                await ReleaseWhitelistRequests();

            await _eventAggregator.PublishOnUIThreadAsync(new OnGDataThreatInteraction());
        }

        private async Task ReleaseThreats()
        {
            if (!SelectedThreats.Any())
                return;

            // Grouping by device means each device's policy is loaded, confirmed and saved once,
            // however many of its threats are selected.
            foreach (var deviceThreats in SelectedThreats.GroupBy(x => x.Device.I3D))
            {
                var policy = await _antivirusProductService.GetAssetManagementAntivirusPolicyByDeviceI3D(deviceThreats.Key);

                // Without a policy the device is skipped after a message; its threats stay listed
                // and selected.
                if (policy.Data == null)
                {
                    MessageManager.Show(string.Format(LocalizedStrings.GDataSecurityDashboardViewModel_ReleaseWhitelistRequests_Keine_Policy_gefunden_für_Gerät__0_, deviceThreats.FirstOrDefault().Device.ShortName), Translation.GDataSecurityDashboardViewModel_Realease_Achtung, MessageBoxButton.OK);

                    continue;
                }

                var result = MessageManager.Show(string.Format(LocalizedStrings.GDataSecurityDashboardViewModel_ReleaseThreats_Möchten_Sie_die_Ausnahmen_der_Richtlinie___0___anfügen_, policy.Data.Name), Translation.GDataSecurityDashboardViewModel_Realease_Achtung, MessageBoxButton.YesNoCancel);

                // No and Cancel both skip only this device; the loop continues with the next one.
                if (result != MessageBoxResult.Yes)
                    continue;

                foreach (var threat in deviceThreats)
                {
                    // The list is rebuilt from policy.Data.Exclusions, which the previous pass
                    // reassigned, so entries accumulate. Each threat adds two entries for its
                    // process name, one per exclusion kind; two threats on a device add four.
                    var exclusions = policy.Data.Exclusions.ToList();

                    exclusions.Add(new()
                    {
                        Value = threat.Threat.ProcessName,
                        ExclusionKind = Bradefen.Interfaces.DocuBoard.AntiVirus.AssetManagementAntivirusPolicyExclusionKindEnum.ProcessName
                    });

                    exclusions.Add(new()
                    {
                        Value = threat.Threat.ProcessName,
                        ExclusionKind = Bradefen.Interfaces.DocuBoard.AntiVirus.AssetManagementAntivirusPolicyExclusionKindEnum.ProcessAndActivity
                    });

                    policy.Data.Exclusions = exclusions;

                    // Trusted with status Pending gives the threat a ThreatTask, which keeps it
                    // out of the open list on reload.
                    threat.Threat.ThreatTask = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.ThreatTask.Trusted;
                    threat.Threat.ThreatTaskStatus = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.ThreatTaskStatus.Pending;
                    threat.Threat.LastActionTime = DateTime.Now;
                }

                // Threats are saved before the policy, so if the policy save throws, the threat
                // changes are already stored and the rows are not removed.
                await _antivirusProductService.SaveOrUpdateAntivirusThreats(deviceThreats.Select(x => x.Threat.ToDto()).ToList());

                await _antivirusProductService.SaveOrUpdateAssetManagementAntivirusPolicy(policy.Data);

                // Enumerates a copy of the group while removing from Threats; SelectedThreats is
                // not cleared here.
                deviceThreats.ToList().ForEach(x => Threats.Remove(x));
            }

            NotifyOfPropertyChange(() => ThreatsHeader);
        }
        private async Task ReleaseWhitelistRequests()
        {
            if (!SelectedWhitelistRequests.Any())
                return;

            foreach (var whitelistRequests in SelectedWhitelistRequests.GroupBy(x => x.Device.I3D))
            {
                var policyResult = await _antivirusProductService.GetAssetManagementAntivirusPolicyByDeviceI3D(whitelistRequests.Key);

                if (policyResult.Data == null)
                {
                    MessageManager.Show(string.Format(LocalizedStrings.GDataSecurityDashboardViewModel_ReleaseWhitelistRequests_Keine_Policy_gefunden_für_Gerät__0_, whitelistRequests.First().Device.ShortName), Translation.GDataSecurityDashboardViewModel_Realease_Achtung, MessageBoxButton.OK);

                    continue;
                }

                // This path wraps the DTO in a policy model, appends the URLs to Exceptions and
                // converts back with ToDto, whereas the threat path edits the DTO directly.
                var policy = new AssetManagementAntivirusPolicy(policyResult.Data);

                var result = MessageManager.Show(string.Format(LocalizedStrings.GDataSecurityDashboardViewModel_ReleaseThreats_Möchten_Sie_die_Ausnahmen_der_Richtlinie___0___anfügen_, policy.Name), Translation.GDataSecurityDashboardViewModel_Realease_Achtung, MessageBoxButton.YesNoCancel);

                // Only Yes applies changes; No and Cancel leave the device's requests open and
                // listed.
                if (result == MessageBoxResult.Yes)
                {
                    // Status is set to Approved in memory first; it is persisted only after the
                    // policy save below succeeds.
                    whitelistRequests.ForEach(x => x.WhitelistRequest.Status = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.GDataWebContentControlWhitelistRequestStatus.Approved);

                    policy.Exceptions.AddRange(whitelistRequests.Select(x => x.WhitelistRequest.Url));

                    await _antivirusProductService.SaveOrUpdateAssetManagementAntivirusPolicy(policy.ToDto());

                    await _antivirusProductService.SaveOrUpdateWebContentControlWhitelistRequests(whitelistRequests.Select(x => x.WhitelistRequest.ToDto()).ToList());

                    // Handled rows leave the list through a copy of the group;
                    // SelectedWhitelistRequests keeps its entries.
                    whitelistRequests.ToList().ForEach(x => WhitelistRequests.Remove(x));
                }
            }

            NotifyOfPropertyChange(() => WebContentControlHeader);
        }

        private async Task Reject()
        {
            // Same tab routing as Release, with the same event published afterwards.
            if (SelectedTab == 0)
                await RejectThreats();
            else
                await RejectWhitelistRequests();

            await _eventAggregator.PublishOnUIThreadAsync(new OnGDataThreatInteraction());
        }

        private async Task RejectThreats()
        {
            if (!SelectedThreats.Any())
                return;

            // No confirmation and no per-device grouping: every selected threat is marked Deleted
            // with status Pending and saved in one call.
            foreach (var threat in SelectedThreats)
            {
                threat.Threat.ThreatTask = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.ThreatTask.Deleted;
                threat.Threat.ThreatTaskStatus = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.ThreatTaskStatus.Pending;
                threat.Threat.LastActionTime = DateTime.Now;
            }

            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.Select(x => x.Threat.ToDto()).ToList());

            // Removal works from a snapshot of the selection, so the loop does not enumerate a
            // collection while rows are being removed.
            SelectedThreats.ToList().ForEach(x => Threats.Remove(x));

            NotifyOfPropertyChange(() => ThreatsHeader);
        }

        private async Task RejectWhitelistRequests()
        {
            if (!SelectedWhitelistRequests.Any())
                return;

            // All selected requests become Rejected and are saved together; no policy is loaded or
            // changed on this path.
            SelectedWhitelistRequests.ForEach(x => x.WhitelistRequest.Status = TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus.GDataWebContentControlWhitelistRequestStatus.Rejected);

            await _antivirusProductService.SaveOrUpdateWebContentControlWhitelistRequests(SelectedWhitelistRequests.Select(x => x.WhitelistRequest.ToDto()).ToList());

            SelectedWhitelistRequests.ToList().ForEach(x => WhitelistRequests.Remove(x));
            
            NotifyOfPropertyChange(() => WebContentControlHeader);
        }

        /// <summary>
        /// Saving through the base class is not supported; every change is persisted by the release
        /// and reject paths.
        /// </summary>
        [NotNull]
        protected override Task Save()
        {
            throw new NotSupportedException();
        }
    }
}
