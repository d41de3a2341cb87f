/*
 * View model for creating or editing an SNMP monitoring check. It loads the vendor OID catalogue
 * and the customer's switches, discovery objects and SNMP details, builds a vendor tree, and lists
 * a tree item's OID settings when that item is selected. Selected settings become OID requests in
 * CheckInput.OidList, and OID regions expand into one request per index. Data must be loaded
 * before the edit path deserializes the stored input. Before saving, the check's IP address is
 * matched against the loaded devices to set the target, and a blank port defaults to 161.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.SNMP;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Models.Tree;
using DocuBoard.WPF.Views.NavigationTree;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Util.Extensions;
using RMM.Checks.Shared.Entities.SNMPCheck;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DocuBoard.BL.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Core.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Checks.SNMPCheck
{
    public class MonSNMPCheckEditViewModel : MonCheckEditBaseViewModel
    {
        private MonSNMPCheckInput _checkInput;
        public MonSNMPCheckInput CheckInput
        {
            get { return _checkInput; }
            set { Set(ref _checkInput, value); }
        }

        /// <summary>
        /// The base class reads these overrides: MonCheckInput exposes CheckInput, and
        /// MonSelfHealInput returns null because this check has no self-healing input.
        /// </summary>
        protected override string CheckName => CommonResources.SNMPCheck;

        protected override MonCheckInputBase MonCheckInput => CheckInput;
        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        /// <summary>
        /// Each enum dictionary maps every enum value to its own name, so views can bind to the key
        /// and show the value.
        /// </summary>
        private Dictionary<SNMPVersion, string> _sNMPVersions;

        public Dictionary<SNMPVersion, string> SNMPVersions
        {
            get { return _sNMPVersions; }
            set => Set(ref _sNMPVersions, value);
        }

        private Dictionary<V3AuthenticationType, string> _authenticationTypes;

        public Dictionary<V3AuthenticationType, string> AuthenticationTypes
        {
            get { return _authenticationTypes; }
            set => Set(ref _authenticationTypes, value);
        }

        private Dictionary<V3AuthenticationDigest, string> _authenticationDigestsList;

        public Dictionary<V3AuthenticationDigest, string> AuthenticationDigestsList
        {
            get { return _authenticationDigestsList; }
            set => Set(ref _authenticationDigestsList, value);
        }

        private Dictionary<V3PrivacyProtocols, string> _privacyProtocolsList;

        public Dictionary<V3PrivacyProtocols, string> PrivacyProtocolsList
        {
            get { return _privacyProtocolsList; }
            set => Set(ref _privacyProtocolsList, value);
        }

        private BindableCollection<SnmpProviderTreeItemViewModel> _vendors;

        public BindableCollection<SnmpProviderTreeItemViewModel> Vendors
        {
            get { return _vendors; }
            set => Set(ref _vendors, value);
        }

        private BindableCollection<MonSNMPOidSettingDTO> _entrys;

        public BindableCollection<MonSNMPOidSettingDTO> Entrys
        {
            get { return _entrys; }
            set => Set(ref _entrys, value);
        }

        private BindableCollection<MonSNMPOidSettingDTO> _selectedEntries;

        public BindableCollection<MonSNMPOidSettingDTO> SelectedEntries
        {
            get { return _selectedEntries; }
            set => Set(ref _selectedEntries, value);
        }

        /// <summary>
        /// Set returns true only when the value actually changes, so re-selecting the same tree
        /// item does not rebuild Entrys.
        /// </summary>
        private TreeItemViewModel _selectedTreeItem;

        public TreeItemViewModel SelectedTreeItem
        {
            get { return _selectedTreeItem; }
            set
            {
                if (Set(ref _selectedTreeItem, value))
                {
                    SetEntrys();
                }
            }
        }

        /// <summary>
        /// Raw vendor list from the service, kept until CreateDeviceTree turns it into Vendors.
        /// </summary>
        private List<MonSNMPOidVendorDTO> _loadedVendors;

        public ICommand AddNewOidCommand { get; }
        public ICommand RemoveOidsCommand { get; }
        public ICommand EditOidEntryCommand { get; set; }

        private BindableCollection<AssetManagementSNMPDetailDTO> _snmpDetails;

        public BindableCollection<AssetManagementSNMPDetailDTO> SnmpDetails
        {
            get
            {
                return _snmpDetails;
            }
            set
            {
                Set(ref _snmpDetails, value);
            }
        }

        private BindableCollection<MonSnmpUnifiedDevicesDTO> _unifiedDevices;

        public BindableCollection<MonSnmpUnifiedDevicesDTO> UnifiedDevices
        {
            get
            {
                return _unifiedDevices;
            }
            set
            {
                Set(ref _unifiedDevices, value);
            }
        }

        public MonSNMPCheckEditViewModel() : base()
        {
            // SelectedEntries and Entrys are created here because SetEntrys, ClearEntrys and
            // CanAddNewOid use them without null checks.
            SelectedEntries = new BindableCollection<MonSNMPOidSettingDTO>();
            SNMPVersions = Enum.GetValues(typeof(SNMPVersion)).Cast<SNMPVersion>().ToDictionary(x => x, f => f.ToString());
            AuthenticationTypes = Enum.GetValues(typeof(V3AuthenticationType)).Cast<V3AuthenticationType>().ToDictionary(x => x, f => f.ToString());
            AuthenticationDigestsList = Enum.GetValues(typeof(V3AuthenticationDigest)).Cast<V3AuthenticationDigest>().ToDictionary(x => x, f => f.ToString());
            PrivacyProtocolsList = Enum.GetValues(typeof(V3PrivacyProtocols)).Cast<V3PrivacyProtocols>().ToDictionary(x => x, f => f.ToString());
            Vendors = new BindableCollection<SnmpProviderTreeItemViewModel>();
            Entrys = new BindableCollection<MonSNMPOidSettingDTO>();

            // Each command gets a can-execute predicate, so the add, remove and edit actions stay
            // disabled until their Can methods allow them.
            AddNewOidCommand = new DelegateCommand(AddNewOid, CanAddNewOid);
            RemoveOidsCommand = new DelegateCommand(RemoveOids, CanRemoveOids);
            EditOidEntryCommand = new AsyncCommand(EditOid, CanEditOid);

            SnmpDetails = new BindableCollection<AssetManagementSNMPDetailDTO>();
            UnifiedDevices = new BindableCollection<MonSnmpUnifiedDevicesDTO>();
        }

        /// <summary>
        /// In the create path, a new check with a five-minute interval and an empty input are set
        /// up before loading, so bindings have an object while data arrives.
        /// </summary>
        protected override async void OnInitCreate()
        {
            Check = new MonCheck(MonCheckType.SNMPCheck, MonCheckInterval.Every5Minutes);
            CheckInput = new MonSNMPCheckInput(this);
            await LoadData();
        }

        /// <summary>
        /// In the edit path, loading finishes first, and only then is the input rebuilt from the
        /// JSON stored in Check.CheckInput.
        /// </summary>
        public override async void OnInitEdit()
        {
            await LoadData();
            CheckInput = new MonSNMPCheckInput(this);
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SNMPCheckInput>(Check.CheckInput));
        }

        private async Task LoadData()
        {
            // The using scope covers both loads and the tree build, so IsLoading is passed to the
            // helper for the whole sequence.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // Both loads run concurrently. CreateDeviceTree reads _loadedVendors, so it must
                // wait until both have finished.
                await Task.WhenAll(LoadSnmpDetails(), LoadVendors());
                CreateDeviceTree();
            }
        }

        private async Task LoadVendors()
        {
            Result<List<MonSNMPOidVendorDTO>> vendors = await IoC.Get<IAssetManagementSnmpService>().GetMonSNMPOidVendorsByFilter(new SNMPVendorFilter { WithDevices = true });
            // A null result or null Data becomes an empty list, so CreateDeviceTree can loop over
            // it without a null check.
            _loadedVendors = vendors?.Data ?? new List<MonSNMPOidVendorDTO>();
        }

        protected override bool CanSave()
        {
            return true;
        }

        private void SetEntrys()
        {
            // Clearing first means a new selection replaces the old entries instead of adding to
            // them. Any other item type, or null, leaves the list empty.
            ClearEntrys();

            if (SelectedTreeItem is SnmpDeviceTreeItemViewModel snmpDeviceItem)
            { 
                Entrys.AddRange(snmpDeviceItem.Device.MonSNMPOidSettings); 
            }

            if (SelectedTreeItem is SnmpProviderTreeItemViewModel treeViewModel)
            {
                // A vendor item shows the OID settings of all its child devices in child order. A
                // device item shows only its own settings.
                foreach (SnmpDeviceTreeItemViewModel snmpDevice in treeViewModel.Children)
                {
                    Entrys.AddRange(snmpDevice.Device.MonSNMPOidSettings);
                }
            }
        }

        public string GetCommunityString()
        {
            if (SelectedTreeItem is SnmpDeviceTreeItemViewModel snmpDeviceItem)
            {
                // A device item has no community of its own, so the default community of its
                // parent vendor is used. An empty string is returned when nothing suitable is
                // selected.
                return ((SnmpProviderTreeItemViewModel)snmpDeviceItem.Parent).Vendor.DefaulltComunity;
            }

            if (SelectedTreeItem is SnmpProviderTreeItemViewModel treeViewModel)
            {
                return treeViewModel.Vendor.DefaulltComunity;
            }

            return string.Empty;
        }

        /// <summary>
        /// Clearing SelectedEntries as well makes CanAddNewOid false until new entries are picked.
        /// </summary>
        public void ClearEntrys()
        {
            Entrys.Clear();
            SelectedEntries.Clear();
        }

        private bool CanAddNewOid()
        {
            return SelectedEntries.Any();
        }

        private void AddNewOid()
        {
            // Select is lazy, so each request is built when the foreach reaches it. Each request
            // uses the entry object itself as Settings, together with the community string of the
            // current tree selection.
            IEnumerable<SNMPCheckOidRequestViewModel> snmpRequests = SelectedEntries.Select(entry => new SNMPCheckOidRequestViewModel(new SNMPCheckOidRequest { Settings = entry, CommunityString = GetCommunityString() }));
            // Count before adding is the index the first new request will get.
            int firstAdded = CheckInput.OidList.Count;

            foreach (SNMPCheckOidRequestViewModel item in snmpRequests)
            {
                if (item.Request.Settings.WithOidRegion)
                {
                    // A region adds one copy per index, with both ends included, and never adds
                    // the template itself. For example, OidRegionFrom 1 and OidRegionTo 3 add
                    // three requests whose OIDs end in .1, .2 and .3. If From is greater than To,
                    // that entry adds nothing.
                    for (int i = item.Request.Settings.OidRegionFrom; i <= item.Request.Settings.OidRegionTo; i++)
                    {
                        SNMPCheckOidRequestViewModel cloneItem = item.DeepCopy();
                        cloneItem.Request.Settings.Oid += "." + i;
                        CheckInput.OidList.Add(cloneItem);
                    }
                }
                else
                {
                    CheckInput.OidList.Add(item);
                }
            }

            // The first request added to OidList is selected, so its edits reach the saved list.
            // When nothing was added, the selected OID becomes null.
            CheckInput.SelectedOid = CheckInput.OidList.ElementAtOrDefault(firstAdded);
            // Clearing the picked entries afterwards prevents the same selection from being added
            // twice.
            ClearEntrys();
        }

        private bool CanRemoveOids()
        {
            return CheckInput == null || CheckInput.SelectedOids.Count != 0;
        }

        private void RemoveOids()
        {
            if (CheckInput == null)
            {
                return;
            }

            // All selected requests are removed in one call. The selection is then emptied so
            // CanRemoveOids reflects the new state.
            CheckInput.OidList.RemoveRange(CheckInput.SelectedOids);
            CheckInput.SelectedOids.Clear();
        }

        private bool CanEditOid()
        {
            return CheckInput?.SelectedOid != null;
        }

        /// <summary>
        /// Called only when CanEditOid has confirmed a selected OID. The dialog gets the request's
        /// settings, an empty vendor list and the request's community string.
        /// </summary>
        private async Task EditOid()
        {
            SNMPOidSettingEntryViewModel oidEditViewModel = IoC.Get<SNMPOidSettingEntryViewModel>();
            oidEditViewModel.Initialize(CheckInput.SelectedOid.Request.Settings, new List<SnmpProviderTreeItemViewModel>(), CheckInput.SelectedOid.CommunityString);
            WindowSettings windowSettings = WindowSettings.WithSize(971, 600, 485, 300);
            bool? res = await IoC.Get<IWindowManager>().ShowDialogAsync(oidEditViewModel, null, windowSettings);

            // ShowDialogAsync returns a nullable bool, and only an explicit true replaces the
            // settings. False or null keeps the request unchanged.
            if (res == true)
            {
                CheckInput.SelectedOid.Request.Settings = oidEditViewModel.Setting;
            }
        }

        private void CreateDeviceTree()
        {
            // Clearing first keeps a repeated load from duplicating vendors. AddSorted keeps the
            // list ordered by DisplayText as each item is inserted.
            Vendors.Clear();

            foreach (MonSNMPOidVendorDTO vendor in _loadedVendors)
            {
                SnmpProviderTreeItemViewModel treeItem = IoC.Get<SnmpProviderTreeItemViewModel>();
                treeItem.Initialize(vendor);
                Vendors.AddSorted(treeItem, x => x.DisplayText);
            }
        }

        /// <summary>
        /// The three queries run one after another, each filtered by customerI3D. Each non-empty
        /// result appends a header entry and its devices to UnifiedDevices, so the list holds
        /// switches, then discovery objects, then SNMP details.
        /// </summary>
        async Task LoadSnmpDetails()
        {
            var networkPrinters = await IoC.Get<IAssetManagementNetworkService>().GetSwitchesByFilter(new AssetManagementSwitchFilter()
            {
                CustomerI3Ds = customerI3D.ObjectToList()
            });

            // A null result, null Data or an empty list all skip the mapping. A null Count
            // compared with > 0 gives false.
            if (networkPrinters != null && networkPrinters.Data?.Count > 0)
            {
                SwitchesToUnifiedDevices(networkPrinters.Data);
            }

            var snmpDiscoveryObjects = await IoC.Get<IAssetManagementNetworkDiscoveryObjectService>().GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter()
            {
                CustomerI3Ds = customerI3D.ObjectToList()
            });

            if (snmpDiscoveryObjects != null && snmpDiscoveryObjects.Data?.Count > 0)
            {
                DiscoveryToUnifiedDevices(snmpDiscoveryObjects.Data);
            }

            var snmpDetails = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest()
            {
                Filter = new AssetManagementSNMPDetailFilter()
                {
                    CustomerI3Ds = new List<int?> { customerI3D }
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

            if (snmpDetails != null && snmpDetails.Data?.Count > 0)
            {
                SnmpToUnifiedDevices(snmpDetails.Data);
            }
        }

        protected override async Task BeforeSave()
        {
            // The first loaded device whose IPAddress equals the check's address becomes the
            // target. If there is no match, _targetType and _targetI3D are left as they were.
            MonSnmpUnifiedDevicesDTO unifiedDevice = UnifiedDevices.FirstOrDefault(x => x.IPAddress == CheckInput.IpAddress);
            if (unifiedDevice != null)
            {
                _targetType = (MonCheckDeviceType?)(int)AssetCheckEntity.AssetManagementSnmpDevice;
                _targetI3D = unifiedDevice.I3D;
            }

            // A blank or whitespace port defaults to "161" before saving.
            if (String.IsNullOrWhiteSpace(CheckInput.Port))
            {
                CheckInput.Port = "161";
            }

            // The base save step runs last, so it sees the target and port set above.
            await base.BeforeSave();
        }

        private void SnmpToUnifiedDevices(List<AssetManagementSNMPDetailDTO> snmpDevices)
        {
            var managedMonitorings = snmpDevices.Select(device => new MonSnmpUnifiedDevicesDTO
            {
                I3D = device.I3D,
                IPAddress = device.IPAddress,
                DisplayName = (!string.IsNullOrWhiteSpace(device.CustomDeviceName) ? device.CustomDeviceName : (!string.IsNullOrWhiteSpace(device.DeviceName) ? device.DeviceName : device.IPAddress)) + " [" + device.IPAddress + "]",
                DeviceType = device.DeviceType
            });
            // The header entry has only a DisplayName, with a default I3D and a null IPAddress,
            // and marks where this group starts in the combined list.
            UnifiedDevices.AddRange(new MonSnmpUnifiedDevicesDTO[] { new MonSnmpUnifiedDevicesDTO { DisplayName = "Snmp Devices" } });
            UnifiedDevices.AddRange(managedMonitorings);
        }

        private void DiscoveryToUnifiedDevices(List<AssetManagementNetworkDiscoveryObjectDTO> discoveryDevices)
        {
            // Discovery objects use CustomName, then HostName, then the IPv4 address, and
            // CustomType becomes the device type.
            var managedMonitorings = discoveryDevices.Select(device => new MonSnmpUnifiedDevicesDTO
            {
                I3D = device.I3D,
                IPAddress = device.IPv4Address,
                DisplayName = (!string.IsNullOrWhiteSpace(device.CustomName) ? device.CustomName : (!string.IsNullOrWhiteSpace(device.HostName) ? device.HostName : device.IPv4Address)) + " [" + device.IPv4Address + "]",
                DeviceType = device.CustomType
            });
            UnifiedDevices.AddRange(new MonSnmpUnifiedDevicesDTO[] { new MonSnmpUnifiedDevicesDTO { DisplayName = "Network Discovery" } });
            UnifiedDevices.AddRange(managedMonitorings);
        }

        private void SwitchesToUnifiedDevices(List<AssetManagementSwitchDTO> switches)
        {
            // Switches fall back from Name to ManagementIP, and ManagementIP is the address used
            // for matching in BeforeSave.
            var managedMonitorings = switches.Select(device => new MonSnmpUnifiedDevicesDTO
            {
                I3D = device.I3D,
                IPAddress = device.ManagementIP,
                DisplayName = (!string.IsNullOrWhiteSpace(device.Name) ? device.Name : device.ManagementIP) + " [" + device.ManagementIP + "]",
                DeviceType = device.Type
            });
            UnifiedDevices.AddRange(new MonSnmpUnifiedDevicesDTO[] { new MonSnmpUnifiedDevicesDTO { DisplayName = "Network Printers" } });
            UnifiedDevices.AddRange(managedMonitorings);
        }
    }
}
