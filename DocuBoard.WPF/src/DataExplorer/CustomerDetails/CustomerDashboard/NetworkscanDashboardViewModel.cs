/*
 * Loads one customer's network-scan results and builds two trees: a list of hosts, and a list of
 * ports where each port holds the hosts that have it. Initialize sets the customer id, and the
 * first activation then runs Load. Load fetches scan hosts, inventory devices, SNMP details and
 * ports from services resolved through IoC. It sorts the hosts into inventory devices, SNMP
 * products and hosts with no device id, and turns each into a tree item named from a device short
 * name, an SNMP device name or reverse DNS. IsLoading and LoadingText drive a busy display, and a
 * device or SNMP load error shows a message box and leaves the load open to retry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.TreeItems;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using static System.Windows.MessageBoxButton;
using static System.Windows.MessageBoxImage;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard {
    /// <summary>
    /// Screen whose lists are filled once by Load; HostList is assigned fully built, while
    /// PortLists is assigned empty and then filled, so a bound view sees each port insert.
    /// </summary>
    public sealed class NetworkscanDashboardViewModel : Screen {
        #region Constructors

        public NetworkscanDashboardViewModel() {
            DisplayName = LocalizedStrings.NetworkscanDashboardViewModel_NetworkscanDashboardViewModel_Netzwerkscan;
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Customer id used as the filter in every service call in Load; it stays 0 until
        /// Initialize is called.
        /// </summary>
        private int _customerI3D;

        private ObservableCollection<NetworkScanDashboardHostTreeItemViewModel> _hostList;

        /// <summary>
        /// Set before Load starts awaiting, so an activation that arrives while a load is in
        /// progress does not start a second one; the error paths in Load set it back to false.
        /// </summary>
        private bool _isLoaded;

        private bool _isLoading;

        private string _loadingText;

        private ObservableCollection<NetworkScanDashboardPortTreeItemViewModel> _portLists;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Must run before the first activation, because calling it later does not reload:
        /// OnActivateAsync only loads while _isLoaded is false.
        /// </summary>
        public void Initialize(int customerI3D) {
            _customerI3D = customerI3D;
        }

        /// <summary>
        /// The data loads on the first activation, and again on a later one after a failed load.
        /// Reactivating the tab keeps the lists already loaded.
        /// </summary>
        protected override async Task OnActivateAsync(CancellationToken token) {
            if (!_isLoaded) {
                // The flag is raised before the await, not after it, so that re-entry during the
                // load is blocked.
                _isLoaded = true;
                await Load();
            }

            await base.OnActivateAsync(token);
        }

        /// <summary>
        /// The order of steps is required: hosts, devices and SNMP details must all be fetched
        /// before the ports request, because its filter is the combined I3D list of all three host
        /// groups.
        /// </summary>
        private async Task Load() {
            IsLoading = true;
            LoadingText = LocalizedStrings.LadeDaten;

            var tempHostList = new ObservableCollection<NetworkScanDashboardHostTreeItemViewModel>();
            var hosts = await IoC.Get<IAssetManagementNetworkScanService>()
                .GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter
                    {CustomerI3DList = new List<int> {_customerI3D}});

            var devicesResult = await IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter {
                    CustomerI3D = _customerI3D,
                    SortDescending = false,
                    SortOrderColumn = nameof(AssetManagementDeviceDTO.ShortName)
                });
            // On either load error the method resets IsLoading and _isLoaded before returning,
            // so a later activation retries the load.
            if (devicesResult.IsError) {
                IoC.Get<IMessageManager>().ShowError(
                    LocalizedStrings.BeimLadenDerSNMPGeräteIstFolgenderFehlerAufgetreten + Environment.NewLine +
                    devicesResult.Message, LocalizedStrings.ErrorCaption, OK, Hand);
                IsLoading = false;
                _isLoaded = false;
                return;
            }

            var devices = devicesResult.Data.Result;
            // A host matches a device on a non-zero equal DeviceId, or on an equal DeviceGuid that
            // has a value, and only hosts typed AssetManagementDevice are kept; for example, a
            // host with DeviceId 0 and GUID G matches a device with GUID G, but a host with
            // DeviceId 0 and no GUID never matches.
            var deviceHosts = hosts.Data
                .Where(x => devices.Any(y =>
                    ((y.DeviceId == x.DeviceId) &&
                     (x.DeviceId != 0)) || // from database, when the host is a database device
                    ((y.DeviceGuid == x.DeviceGuid) && y.DeviceGuid.HasValue)))
                .Where(x => x.DeviceType == BradefenObjectKindNumeric.AssetManagementDevice).ToList();

            var snmps = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(
                new GetAllAssetManagementSNMPDetailByCustomerRequest {
                    Filter = new AssetManagementSNMPDetailFilter {CustomerI3Ds = new List<int?> {_customerI3D}},
                    LoadInfo = new AssetManagementSNMPDetailLoadInfo {
                        LoadSnmpArpAppCache = false,
                        LoadSnmpArpRoutings = false,
                        LoadSnmpArpNetworkMapDeviceDetail = false
                    }
                });

            if (snmps.IsError) {
                IoC.Get<IMessageManager>().ShowError(
                    LocalizedStrings.NetworkscanDashboardViewModel_Load_BeimLadenDerSNMPDetailsIstFolgenderFehlerAufgetreten +
                    Environment.NewLine + snmps.Message, LocalizedStrings.ErrorCaption, OK, Hand);
                IsLoading = false;
                _isLoaded = false;
                return;
            }

            // SNMP hosts are those whose DeviceId equals the I3D of some SNMP detail and whose
            // type is SNMPProduct.
            var snmpHosts = hosts.Data.Where(x => snmps.Data.Select(y => y.I3D).ToList().Contains(x.DeviceId) && x.DeviceType == BradefenObjectKindNumeric.SNMPProduct).ToList();
            var notInInventory = hosts.Data.Where(x => x.DeviceId == 0).ToList(); // hosts that not in DB (from old Device Discovery Scan
            // The ports request covers the hosts of all three groups; the tree items built below
            // look up their own ports by HostI3D in this single result.
            var allHostsI3Ds = deviceHosts.Select(x => x.I3D).ToList();
            allHostsI3Ds.AddRange(snmpHosts.Select(x => x.I3D).ToList());
            allHostsI3Ds.AddRange(notInInventory.Select(x => x.I3D).ToList());

            var ports =
                await IoC.Get<IAssetManagementNetworkScanService>().GetAssetmanagementNSPort(
                    new AssetManagementNetworkScanPortFilter {
                        HostI3DList = allHostsI3Ds
                    });

            // These hosts run in parallel on the thread pool because each one does a blocking
            // reverse DNS lookup; the lock is there because ObservableCollection is not
            // thread-safe, and these items land in tempHostList in the order their lookups finish.
            await Task.Run(() => Parallel.ForEach(notInInventory, assetManagementNetworkScanHostDto => {
                var assetManagementNetworkScanHostDashboardItemViewModel =
                    IoC.Get<NetworkScanDashboardHostTreeItemViewModel>();

                // A lookup that fails with SocketException leaves hostName null, which selects the
                // IP-only Initialize overload below.
                IPHostEntry hostName = null;
                try {
                    hostName = Dns.GetHostEntry(assetManagementNetworkScanHostDto.HostIP);
                } catch (SocketException) {
                }

                // The resolved DNS name becomes the display name, but only when it is not blank.
                if (!string.IsNullOrWhiteSpace(hostName?.HostName)) {
                    assetManagementNetworkScanHostDashboardItemViewModel.Initialize(
                        assetManagementNetworkScanHostDto, ports.Data
                            .Where(x => x.HostI3D == assetManagementNetworkScanHostDto.I3D).ToList(),
                        hostName.HostName, new IPv4Address(assetManagementNetworkScanHostDto.HostIP),
                        BradefenObjectKindNumeric.AssetManagementDevice, AssetManagementNetworkScanStatus.NONE);
                } else {
                    assetManagementNetworkScanHostDashboardItemViewModel.Initialize(
                        assetManagementNetworkScanHostDto, ports.Data
                            .Where(x => x.HostI3D == assetManagementNetworkScanHostDto.I3D).ToList(),
                        new IPv4Address(assetManagementNetworkScanHostDto.HostIP),
                        BradefenObjectKindNumeric.AssetManagementDevice, AssetManagementNetworkScanStatus.NONE);
                }

                lock (tempHostList) {
                    tempHostList.Add(assetManagementNetworkScanHostDashboardItemViewModel);
                }
            }));


            // This runs after the awaited parallel loop has finished, so the adds here are
            // sequential on the calling context.
            foreach (var hostDto in deviceHosts) {
                var item = IoC.Get<NetworkScanDashboardHostTreeItemViewModel>();
                // Takes the first device with an equal DeviceId or an equal non-null DeviceGuid; a
                // missing device or a blank short name falls back to the overload that takes no
                // name.
                var shortName =
                    devices?.FirstOrDefault(x =>
                            (x.DeviceId == hostDto.DeviceId) || // from database, when the host is a database device
                            ((hostDto.DeviceGuid != null) && Equals(x.DeviceGuid, hostDto.DeviceGuid)))
                        ?.ShortName;

                if (!string.IsNullOrWhiteSpace(shortName)) {
                    item.Initialize(hostDto,
                        ports.Data.Where(x => x.HostI3D == hostDto.I3D).ToList(), shortName!,
                        new IPv4Address(hostDto.HostIP), BradefenObjectKindNumeric.AssetManagementDevice,
                        AssetManagementNetworkScanStatus.NONE);
                } else {
                    item.Initialize(hostDto,
                        ports.Data.Where(x => x.HostI3D == hostDto.I3D).ToList(),
                        new IPv4Address(hostDto.HostIP), BradefenObjectKindNumeric.AssetManagementDevice,
                        AssetManagementNetworkScanStatus.NONE);
                }

                tempHostList.Add(item);
            }

            foreach (var assetManagementNetworkScanHostDto in snmpHosts) {
                var item = IoC.Get<NetworkScanDashboardHostTreeItemViewModel>();
                // The display name is the DeviceName of the SNMP detail whose I3D equals the
                // host's DeviceId, and the item's IP comes from that detail's IPAddress rather
                // than from the host's HostIP.
                var shortName = snmps.Data?.FirstOrDefault(x => x.I3D == assetManagementNetworkScanHostDto.DeviceId)
                    ?.DeviceName;
                if (!string.IsNullOrWhiteSpace(shortName)) {
                    item.Initialize(assetManagementNetworkScanHostDto,
                        ports.Data.Where(x => x.HostI3D == assetManagementNetworkScanHostDto.I3D).ToList(), shortName!,
                        new IPv4Address(snmps.Data?.FirstOrDefault(x => x.I3D == assetManagementNetworkScanHostDto.DeviceId)?.IPAddress),
                        BradefenObjectKindNumeric.SNMPProduct, AssetManagementNetworkScanStatus.NONE);
                } else {
                    item.Initialize(assetManagementNetworkScanHostDto,
                        ports.Data.Where(x => x.HostI3D == assetManagementNetworkScanHostDto.I3D).ToList(),
                        new IPv4Address(snmps.Data?.FirstOrDefault(x => x.I3D == assetManagementNetworkScanHostDto.DeviceId)?.IPAddress),
                        BradefenObjectKindNumeric.SNMPProduct, AssetManagementNetworkScanStatus.NONE);
                }

                lock (tempHostList) {
                    tempHostList.Add(item);
                }
            }

            // Resulting order: hosts not in inventory (in lookup completion order), then device
            // hosts, then SNMP hosts.
            HostList = tempHostList;
            // The empty collection is assigned before it is filled, so each sorted insert below
            // reaches the bound view.
            PortLists = new ObservableCollection<NetworkScanDashboardPortTreeItemViewModel>();

            // One parent node is created per distinct port number; the first DTO seen for a number
            // initializes it, and later DTOs with the same number are skipped by the Any check.
            // For example, 443 on hosts A and B plus 22 on A gives two parents, 22 and 443.
            foreach (var assetManagementNetworkScanPortDto in ports.Data) {
                if (!PortLists.Any(x => x.Port.Port == assetManagementNetworkScanPortDto.Port)) {
                    var assetManagementNetworkScanPortDashboardItemViewModel =
                        IoC.Get<NetworkScanDashboardPortTreeItemViewModel>();
                    assetManagementNetworkScanPortDashboardItemViewModel.Initialize(assetManagementNetworkScanPortDto);
                    assetManagementNetworkScanPortDashboardItemViewModel.IsParent = true;
                    // Inserted in position keyed on the port number, so the list stays ordered
                    // while it is built.
                    PortLists.AddSorted(assetManagementNetworkScanPortDashboardItemViewModel, x => x.Port.Port, false);

                    // Ids of every host that reported this port number; these pick the children
                    // below.
                    var samePortsHosts = ports.Data.Where(x => x.Port == assetManagementNetworkScanPortDto.Port)
                        .Select(x => x.HostI3D).ToList();

                    // Only device and SNMP hosts become children, so hosts without an inventory
                    // entry appear in HostList but never under a port.
                    foreach (var assetManagementNetworkScanHostDto in deviceHosts.Where(x =>
                        samePortsHosts.Contains(x.I3D))) {
                        var assetManagementNetworkScanHostDtoDashboardItemViewModel =
                            IoC.Get<NetworkScanDashboardHostTreeItemViewModel>();
                        // A child gets an empty port list, since under a port node it stands only
                        // for the host.
                        assetManagementNetworkScanHostDtoDashboardItemViewModel.IsChild = true;

                        // The host's DTO for this port supplies the child's status; if none is
                        // found, NONE is used.
                        var port = ports.Data
                            .FirstOrDefault(x => x.HostI3D == assetManagementNetworkScanHostDto.I3D &&
                                                 x.Port == assetManagementNetworkScanPortDto.Port);
                        if (port != null) {
                            assetManagementNetworkScanHostDtoDashboardItemViewModel.Initialize(
                                assetManagementNetworkScanHostDto, new List<AssetManagementNetworkScanPortDTO>(),
                                devices?.FirstOrDefault(x => x.DeviceId != 0 &&
                                                            assetManagementNetworkScanHostDto.DeviceId != 0 &&
                                                            x.DeviceId == assetManagementNetworkScanHostDto
                                                                .DeviceId || // from database, when the host is a database device
                                                            (x.DeviceGuid != null &&
                                                             assetManagementNetworkScanHostDto.DeviceGuid != null &&
                                                             Equals(x.DeviceGuid,
                                                                 assetManagementNetworkScanHostDto.DeviceGuid)))
                                    ?.ShortName!, BradefenObjectKindNumeric.AssetManagementDevice, port.Status);
                        } else {
                            assetManagementNetworkScanHostDtoDashboardItemViewModel.Initialize(
                                assetManagementNetworkScanHostDto, new List<AssetManagementNetworkScanPortDTO>(),
                                devices?.FirstOrDefault(x => x.DeviceId != 0 &&
                                                            assetManagementNetworkScanHostDto.DeviceId != 0 &&
                                                            x.DeviceId == assetManagementNetworkScanHostDto
                                                                .DeviceId || // from database, when the host is a database device
                                                            (x.DeviceGuid != null &&
                                                             assetManagementNetworkScanHostDto.DeviceGuid != null &&
                                                             Equals(x.DeviceGuid,
                                                                 assetManagementNetworkScanHostDto.DeviceGuid)))
                                    ?.ShortName!, BradefenObjectKindNumeric.AssetManagementDevice,
                                AssetManagementNetworkScanStatus.NONE);
                        }
                        
                        assetManagementNetworkScanPortDashboardItemViewModel
                            .Children.Add(
                                   assetManagementNetworkScanHostDtoDashboardItemViewModel);
                    }

                    foreach (var assetManagementNetworkScanHostDto in snmpHosts.Where(x =>
                        samePortsHosts.Contains(x.I3D))) {
                        var assetManagementNetworkScanHostDtoDashboardItemViewModel =
                            IoC.Get<NetworkScanDashboardHostTreeItemViewModel>();
                        assetManagementNetworkScanHostDtoDashboardItemViewModel.IsChild = true;
                        // The SNMP child's name is the detail's DeviceName, falling back to its
                        // IPAddress, and its status is always NONE, unlike device children, which
                        // take the port's status.
                        assetManagementNetworkScanHostDtoDashboardItemViewModel.Initialize(
                            assetManagementNetworkScanHostDto, new List<AssetManagementNetworkScanPortDTO>(),
                            snmps.Data?.FirstOrDefault(x => x.I3D == assetManagementNetworkScanHostDto.DeviceId)
                                ?.DeviceName
                            ?? snmps.Data?.FirstOrDefault(x => x.I3D == assetManagementNetworkScanHostDto.DeviceId)
                                ?.IPAddress, 
                            BradefenObjectKindNumeric.SNMPProduct, AssetManagementNetworkScanStatus.NONE);
                        assetManagementNetworkScanPortDashboardItemViewModel.Children
                            .Add(assetManagementNetworkScanHostDtoDashboardItemViewModel);
                    }
                }
            }

            // Reached only after both lists are built; the error paths above clear IsLoading
            // themselves before returning.
            IsLoading = false;
        }

        #endregion Methods

        #region Properties

        public ObservableCollection<NetworkScanDashboardPortTreeItemViewModel> PortLists {
            get => _portLists;
            set {
                // Collections compare by reference here, so assigning the same instance raises no
                // notification, while a new instance always does.
                if (Equals(value, _portLists)) {
                    return;
                }

                _portLists = value;
                NotifyOfPropertyChange(() => PortLists);
            }
        }

        public ObservableCollection<NetworkScanDashboardHostTreeItemViewModel> HostList {
            get => _hostList;
            set {
                if (Equals(value, _hostList)) {
                    return;
                }

                _hostList = value;
                NotifyOfPropertyChange(() => HostList);
            }
        }

        public string LoadingText {
            get => _loadingText;
            set {
                // Strings compare by value, so setting the same text again raises no notification.
                if (value == _loadingText) {
                    return;
                }

                _loadingText = value;
                NotifyOfPropertyChange(() => LoadingText);
            }
        }

        public bool IsLoading {
            get => _isLoading;
            set {
                if (value == _isLoading) {
                    return;
                }

                _isLoading = value;
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        #endregion Properties
    }
}
