/*
 * Builds a per-customer network overview. When the screen is activated, it fetches devices,
 * network devices, network adapters, discovery objects, SNMP details and comments in parallel from
 * services resolved through IoC. It then merges them with the VLANs and switches handed in by
 * Initialize. The merge can be narrowed to one customer site; it turns each source into
 * IPInformationModel entries for IpInformationViewModel and passes the matching VLANs to
 * VlanOverviewViewModel. Initialize has to run before activation, because the loads and the site
 * filter read the customer and site numbers it stores. All data lives in private list fields: each
 * load replaces its field only on success, and the merge reads them all afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Castle.Core;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Common;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Models;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.VLANOverview;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content
{
    /// <summary>
    /// Caliburn.Micro screen whose activation starts the whole load-and-merge cycle; it runs again
    /// on every activation, so the lists are fetched anew each time.
    /// </summary>
    public class NetworkOverviewViewModel : Screen
    {
        #region Filter

        /// <summary>
        ///     Kundennummer, welche für die Anzeige verwendet wird
        /// </summary>
        private int _customerI3D;

        /// <summary>
        ///     Kundenstandortnummer, welche für die Anzeige verwendet wird
        /// </summary>
        private int? _customerSiteI3D;
        #endregion

        #region Props

        /// <summary>
        ///     Information, welcher anzeigt, ob ein Ladebildschirm angezeigt werden soll
        /// </summary>
        private bool _isLoading;

        /// <summary>
        ///     Ladenachricht, welche angezeigt wird, wenn ein Ladebildschirm angezeigt wird
        /// </summary>
        private string _loadingMessage;
        #endregion

        #region ViewModel

        /// <summary>
        ///     <see cref="IpInformationViewModel" />
        /// </summary>
        private IpInformationViewModel _ipInformationViewModel;

        /// <summary>
        ///     <see cref="VlanOverviewViewModel" />
        /// </summary>
        private VlanOverviewViewModel _vlanOverviewViewModel;
        #endregion

        #region Daten

        /// <summary>
        ///     Liste der Netzwerkgeräte
        /// </summary>
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;

        /// <summary>
        ///     Liste aller Vlans
        /// </summary>
        private List<AssetManagementVLanDTO> _vLans;

        /// <summary>
        ///     Die Switches in einer Liste welches geladen werden sollen
        /// </summary>
        private List<AssetManagementSwitchDTO> _switches;

        /// <summary>
        ///     Liste aller Netzwerkentdeckten Geräte
        /// </summary>
        private List<AssetManagementNetworkDiscoveryObjectDTO> _networkDiscovery;

        /// <summary>
        ///     Die Geräte welches geladen werden sollen
        /// </summary>
        private List<AssetManagementDeviceDTO> _devices;

        /// <summary>
        ///     Die SNMP Geräte welches geladen werden sollen
        /// </summary>
        private List<AssetManagementSNMPDetailDTO> _snmpDevices;

        /// <summary>
        ///     Netzwerkadapter
        /// </summary>
        private List<AssetManagementNetworkAdapterDTO> _networkAdapters;

        /// <summary>
        ///     Kommentare
        /// </summary>
        private IList<AssetManagementCommentDTO> _comments;
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the two child view models once; later loads re-initialize these same instances
        /// rather than replacing them.
        /// </summary>
        public NetworkOverviewViewModel()
        {
            // Filling every list first means a failed load leaves an empty list for the merge to
            // read instead of an unassigned field.
            InitializeLists();

            IpInformationViewModel = new IpInformationViewModel();

            VlanOverviewViewModel = new VlanOverviewViewModel();
        }

        /// <summary>
        /// Gives each data field an empty list; called only from the constructor.
        /// </summary>
        private void InitializeLists()
        {
            _devices = new List<AssetManagementDeviceDTO>();
            _switches = new List<AssetManagementSwitchDTO>();
            _networkDiscovery = new List<AssetManagementNetworkDiscoveryObjectDTO>();
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _vLans = new List<AssetManagementVLanDTO>();
            _snmpDevices = new List<AssetManagementSNMPDetailDTO>();
            _networkAdapters = new List<AssetManagementNetworkAdapterDTO>();
            _comments = new List<AssetManagementCommentDTO>();
        }

        #endregion

        #region Overview Props

        /// <summary>
        ///     <see cref="_ipInformationViewModel" />
        /// </summary>
        [DoNotWire]
        public IpInformationViewModel IpInformationViewModel
        {
            // DoNotWire keeps Castle's container from injecting this property, so the instance
            // created in the constructor stays in place; Set raises the change notification for
            // the view.
            get => _ipInformationViewModel;
            set => Set(ref _ipInformationViewModel, value);
        }

        /// <summary>
        ///     <see cref="_vlanOverviewViewModel" />
        /// </summary>
        [DoNotWire]
        public VlanOverviewViewModel VlanOverviewViewModel
        {
            get => _vlanOverviewViewModel;
            set => Set(ref _vlanOverviewViewModel, value);
        }

        /// <summary>
        ///     <see cref="_isLoading" />
        /// </summary>
        public bool IsLoading
        {
            // Written through the setter that LoadData hands to IsLoadingHelper, so the view can
            // show its loading state while data is fetched.
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        /// <summary>
        ///     <see cref="_loadingMessage" />
        /// </summary>
        public string LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }
        #endregion

        #region Public Interface

        /// <summary>
        ///     Diese Funktion initialisiert das ViewModel
        /// </summary>
        /// <param name="customerI3D">Die Kundennummer, welche verwendet wird</param>
        /// <param name="customerSiteI3D">Der Kundenstandort, welche verwendet wird</param>
        /// <param name="vLans">Die Liste aller VLans</param>
        /// <param name="switches">Die Liste aller Switches</param>
        public NetworkOverviewViewModel Initialize(int customerI3D, int? customerSiteI3D,
            List<AssetManagementVLanDTO> vLans, List<AssetManagementSwitchDTO> switches)
        {
            // Without this call the loads would query customer number 0, and no site filter would
            // apply because _customerSiteI3D would stay null.
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            // VLANs and switches are not fetched by this class; these lists replace the empty ones
            // from the constructor and are read only during the merge.
            _vLans = vLans;
            _switches = switches;

            // Returning the instance lets a caller create and initialize the screen in one
            // expression.
            return this;
        }
        #endregion

        #region Overrides

        /// <summary>
        ///     Asynchron Laden wenn das Element Aktiv ist
        /// </summary>
        /// <param name="token">Falls der Ladevorgang abgebrochen werden soll</param>
        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Awaiting keeps activation pending until all data is loaded and both child view
            // models are initialized.
            await LoadData();
        }
        #endregion

        #region Load

        /// <summary>
        ///     Laden der Daten für die Ansicht
        /// </summary>
        private async Task LoadData()
        {
            // The message is assigned before the loading scope opens, so it is in place for the
            // whole load.
            LoadingMessage = LocalizedStrings.NetworkOverviewViewModel_LoadData_Lade_Daten___;
            // IsLoadingHelper.Set receives a setter for IsLoading, and the using block spans both
            // the parallel loads and the merge, so the scope ends only after the child view models
            // are initialized.
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // The six loads run concurrently, and each writes only its own field, so they do
                // not interfere. A load whose result is not successful keeps the field's previous
                // content: the empty list, or the data from an earlier activation.
                await Task.WhenAll(LoadDevices(), LoadNetworkDevices(), LoadNetworkAdapters(),
                    LoadNetworkDiscovery(), LoadSnmpDevices(), LoadComments());

                // Runs only after every load has finished, because the merge reads all the fields
                // together.
                CreateOverView();
            }
        }

        /// <summary>
        ///     Laden der Geräte
        /// </summary>
        private async Task LoadDevices()
        {
            // Filters by customer only; narrowing to a site happens later in
            // GetIpInformationModels, so the same data serves both cases.
            var result = await IoC.Get<IAssetManagementServerService>()
                .GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter
                {
                    CustomerI3D = _customerI3D
                });

            // On failure _devices is left unchanged, and nothing is reported from here.
            if (result.IsSuccess)
            {
                _devices = result.Data;
            }
        }

        /// <summary>
        ///     Laden der Netzwerkgeräte
        /// </summary>
        private async Task LoadNetworkDevices()
        {
            // The filter takes a list of customer numbers, so the single customer is wrapped with
            // ObjectToList, the same way as in LoadNetworkDiscovery.
            var result = await IoC.Get<IAssetManagementNetworkService>().GetNetworkDevicesByFilter(
                new AssetManagementNetworkDeviceFilter
                {
                    CustomerI3Ds = _customerI3D.ObjectToList(),
                    LoadAllInformation = true
                });

            if (result.IsSuccess)
            {
                _networkDevices = result.Data;
            }
        }

        /// <summary>
        ///     Ladet die NetworkDiscoveryObjekte mit den jeweiligen Filtern
        /// </summary>
        private async Task LoadNetworkDiscovery()
        {
            // Loads all discovery objects of the customer; CreateOverView and
            // GetIpInformationModels each apply the site filter separately.
            var result = await IoC.Get<IAssetManagementNetworkDiscoveryObjectService>()
                .GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter
                {
                    CustomerI3Ds = _customerI3D.ObjectToList()
                });

            if (result.IsSuccess)
            {
                _networkDiscovery = result.Data;
            }
        }

        /// <summary>
        ///     Ladet die SNMPDevices mit den jeweiligen Filtern
        /// </summary>
        private async Task LoadSnmpDevices()
        {
            // SNMP details and network adapters are queried by customer number directly rather
            // than through a filter object.
            var result = await IoC.Get<IAssetManagementSnmpService>()
                .GetAllAssetManagementSnmpDetailByCustomer(_customerI3D);

            if (result.IsSuccess)
            {
                _snmpDevices = result.Data;
            }
        }

        /// <summary>
        ///     Ladet die NetworkAdapter
        /// </summary>
        private async Task LoadNetworkAdapters()
        {
            // Adapters are never filtered by a site of their own; with a site selected, an adapter
            // is kept only when its DeviceI3D belongs to a device of that site.
            var result = await IoC.Get<IAssetManagementServerService>()
                .GetAllAssetManagementNetworkAdapterByCustomer(_customerI3D);

            if (result.IsSuccess)
            {
                _networkAdapters = result.Data;
            }
        }

        /// <summary>
        ///     Ladet die gesetzten Kommentare
        /// </summary>
        private async Task LoadComments()
        {
            // The comment filter is created with no properties set. During the merge, comments are
            // matched to devices and SNMP details by ObjectKind and ObjectI3D.
            var result = await IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementCommentByFilter(new AssetManagementCommentFilter());

            if (result.IsSuccess)
            {
                // The list sits one level deeper in this result, under Data.Result; it replaces
                // the list created in the constructor.
                _comments = result.Data.Result;
            }
        }
        #endregion

        #region CreateOverView

        /// <summary>
        ///     Erstellt die Overview aus den geladenen Daten
        /// </summary>
        private void CreateOverView()
        {
            // With a site selected, only discovery objects of that site are kept; with no site,
            // the whole customer list is used. This list goes to IpInformationViewModel alongside
            // the combined entries, which are built from the same objects.
            var networkDiscoveries = _customerSiteI3D.HasValue
                ? _networkDiscovery.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList()
                : _networkDiscovery.EmptyIfNull().ToList();

            IpInformationViewModel.Initialize(GetIpInformationModels(), _customerI3D, _customerSiteI3D,
                networkDiscoveries);

            // The VLANs from Initialize are narrowed the same way: with site 5, a VLAN of site 7
            // is dropped, while with no site every VLAN is passed on.
            VlanOverviewViewModel.Initialize(
                _customerSiteI3D.HasValue ? _vLans.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList() : _vLans.EmptyIfNull().ToList());
        }

        /// <summary>
        ///     Erstellt die Liste der IPInformationModel aus den geladenen Daten
        /// </summary>
        private List<IPInformationModel> GetIpInformationModels()
        {
            // Merges all sources into one list of IP entries. The order in which sources are
            // appended matters, because discovery objects are checked against the entries added
            // before them.
            List<AssetManagementDeviceDTO> devices;

            var ipInformationList = new List<IPInformationModel>();

            List<AssetManagementNetworkDeviceDTO> networkDevices;

            List<AssetManagementSwitchDTO> switchDevices;

            List<AssetManagementNetworkDiscoveryObjectDTO> networkDiscoveries;

            List<AssetManagementSNMPDetailDTO> snmpDevices;

            List<AssetManagementNetworkAdapterDTO> networkAdapters;

            // With a site, each source is filtered by its CustomerSiteI3D; without one, every list
            // is copied unfiltered.
            if (_customerSiteI3D.HasValue)
            {
                networkDevices = _networkDevices.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D)
                    .ToList();

                switchDevices = _switches.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D)
                    .ToList();

                networkDiscoveries = _networkDiscovery.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D)
                    .ToList();
                // Devices are filtered before the adapters because the adapter filter below reads
                // this site-narrowed device list.
                devices = _devices.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D)
                    .ToList();

                // Adapters are matched through the site's devices. With site 5, device 10 in site
                // 5 and device 11 in site 7, an adapter with DeviceI3D 10 is kept and one with
                // DeviceI3D 11 is dropped.
                networkAdapters = _networkAdapters.EmptyIfNull()
                    .Where(x => devices.EmptyIfNull().Select(f => f.I3D).Contains(x.DeviceI3D))
                    .ToList();

                snmpDevices = _snmpDevices.EmptyIfNull()
                    .Where(x => x.CustomerSiteI3D == _customerSiteI3D)
                    .ToList();
            }
            else
            {
                // Without a site, every adapter of the customer stays in the list until it is
                // grouped by device class below.
                networkDevices = _networkDevices.EmptyIfNull().ToList();
                switchDevices = _switches.EmptyIfNull().ToList();
                networkDiscoveries = _networkDiscovery.EmptyIfNull().ToList();
                devices = _devices.EmptyIfNull().ToList();
                networkAdapters = _networkAdapters.EmptyIfNull().ToList();
                snmpDevices = _snmpDevices.EmptyIfNull().ToList();
            }

            // Devices are split by DeviceClass, ignoring case: "Server" and "Client" count as
            // Windows, "MacDevice" as Mac and "LinuxDevice" as Linux. A device of any other class
            // produces no entry from these sections.
            var windowsDevices = devices.EmptyIfNull().Where(x =>
                (x.DeviceClass.Equals("Server", StringComparison.InvariantCultureIgnoreCase) ||
                 x.DeviceClass.Equals("Client", StringComparison.InvariantCultureIgnoreCase))).ToList();
            var macDevices = devices.EmptyIfNull().Where(x => x.DeviceClass.Equals("MacDevice", StringComparison.InvariantCultureIgnoreCase)).ToList();
            var linuxDevices = devices.EmptyIfNull().Where(x => x.DeviceClass.Equals("LinuxDevice", StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Each adapter lands in the group of the device it belongs to; adapters of devices
            // outside the three groups are dropped here.
            var winAdapters = networkAdapters.EmptyIfNull()
                .Where(x => windowsDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();

            var macAdapter = networkAdapters.EmptyIfNull()
                .Where(x => macDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();

            var linuxAdapter = networkAdapters.EmptyIfNull()
                .Where(x => linuxDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();

            #region Device

            #region Win/Client

            if (winAdapters.EmptyIfNull().Any())
            {
                foreach (var networkAdapter in winAdapters)
                {
                    // Adapters without an IP address produce no entry.
                    if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                    {
                        // The device lookup finds a match because winAdapters holds only adapters
                        // of windowsDevices. The note is the ShortDescription of the first comment
                        // of kind AssetManagementDevice for the same device, or null if there is
                        // none.
                        ipInformationList.Add(new IPInformationModel(windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress), IpDeviceKind.WindowsDevice,
                            networkAdapter.MACAddress,
                            windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.VendorName,
                            customType: windowsDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            note:_comments.FirstOrDefault(x => x.ObjectKind == (int)ObjectKindDT.AssetManagementDevice && x.ObjectI3D == networkAdapter.DeviceI3D)?.ShortDescription));
                    }
                }
            }
            #endregion

            #region Mac

            // Same construction as the Windows block, tagged IpDeviceKind.MacDevice.
            if (macAdapter.EmptyIfNull().Any())
            {
                foreach (var networkAdapter in macAdapter)
                {
                    if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                    {
                        ipInformationList.Add(new IPInformationModel(macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress), IpDeviceKind.MacDevice, networkAdapter.MACAddress,
                            macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.VendorName,
                            customType: macDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            note: _comments.FirstOrDefault(x => x.ObjectKind == (int)ObjectKindDT.AssetManagementDevice && x.ObjectI3D == networkAdapter.DeviceI3D)?.ShortDescription));
                    }
                }
            }
            #endregion

            #region Linux

            // Same construction again, tagged IpDeviceKind.LinuxDevice; a device with several
            // adapters yields one entry per adapter that has an IP address.
            if (linuxAdapter.EmptyIfNull().Any())
            {
                foreach (var networkAdapter in linuxAdapter)
                {
                    if (!string.IsNullOrWhiteSpace(networkAdapter.IPAddress))
                    {
                        ipInformationList.Add(new IPInformationModel(linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.ShortName,
                            new IPv4Address(networkAdapter.IPAddress), IpDeviceKind.LinuxDevice,
                            networkAdapter.MACAddress,
                            linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.Domain,
                            linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.VendorName,
                            customType: linuxDevices.FirstOrDefault(x => x.I3D == networkAdapter.DeviceI3D)?.DeviceClass,
                            note: _comments.FirstOrDefault(x => x.ObjectKind == (int)ObjectKindDT.AssetManagementDevice && x.ObjectI3D == networkAdapter.DeviceI3D)?.ShortDescription));
                    }
                }
            }
            #endregion

            #endregion

            #region SnmpDevices

            if (snmpDevices.EmptyIfNull().Any())
            {
                foreach (var snmpDevice in snmpDevices)
                {
                    if (!string.IsNullOrWhiteSpace(snmpDevice.IPAddress))
                    {
                        // SNMP details carry no domain or class here, so Util.Unknown and
                        // Util.NoClientIdentification fill those fields. Notes come from comments
                        // of kind AssetManagementSnmpDetail, keyed by the SNMP detail's own I3D.
                        ipInformationList.Add(new IPInformationModel(snmpDevice.DeviceName,
                            new IPv4Address(snmpDevice.IPAddress),
                            IpDeviceKind.SnmpDevice, snmpDevice.MacAddress, Util.Unknown, snmpDevice.Vendor, customType:Util.NoClientIdentification,
                            note: _comments.FirstOrDefault(x => x.ObjectKind == (int)ObjectKindDT.AssetManagementSnmpDetail && x.ObjectI3D == snmpDevice.I3D)?.ShortDescription));
                    }
                }
            }
            #endregion

            #region Network Discovery

            if (networkDiscoveries.EmptyIfNull().Any())
            {
                // A discovery object is skipped when its upper-cased MAC equals the MACAddress of
                // an entry already in the list; at this point the list holds only device and SNMP
                // entries. Objects without a MAC are always added. Example: a discovery MAC
                // "aa-bb" matches an entry stored as "AA-BB", but not one stored as "aa-bb".
                foreach (var networkDiscoveryObject in networkDiscoveries.Where(x => x.MacAddress == null ||
                             ipInformationList.All(y => y.MACAddress != x.MacAddress.ToUpper())))
                {
                    // Only discovery entries pass their I3D, custom type, note and first and last
                    // found times to the constructor; the other kinds do not supply them.
                    ipInformationList.Add(new IPInformationModel(networkDiscoveryObject.HostName,
                        new IPv4Address(networkDiscoveryObject.IPv4Address), IpDeviceKind.NetworkDiscoveryObject,
                        networkDiscoveryObject.MacAddress, networkDiscoveryObject.Domain,
                        networkDiscoveryObject.Vendor, networkDiscoveryObject.I3D,
                        networkDiscoveryObject.CustomType, networkDiscoveryObject.Note,
                        networkDiscoveryObject.FirstFoundAt,
                        networkDiscoveryObject.FoundAt));
                }
            }
            #endregion

            #region NetworkDevice

            // Network devices are added after the discovery check, so they never suppress a
            // discovery object with the same MAC.
            foreach (var networkDevice in networkDevices.EmptyIfNull())
            {
                // A device whose IPAddresses is null or empty produces no entry.
                if (networkDevice.IPAddresses != null && networkDevice.IPAddresses.Any())
                {
                    foreach (var networkDeviceNetworkAdapter in networkDevice.IPAddresses)
                    {
                        // Adds one entry per address, all sharing the device's name and MAC
                        // address; the device kind becomes the custom type and the description
                        // becomes the note.
                        ipInformationList.Add(new IPInformationModel(networkDevice.Name,
                            new IPv4Address(networkDeviceNetworkAdapter),
                            IpDeviceKind.NetworkDevice, networkDevice.MacAddress, Util.Unknown, Util.Unknown,
                            customType: networkDevice.DeviceKind,
                            note: networkDevice.Description));
                    }
                }
            }
            #endregion

            #region SwitchDevice

            foreach (var switchDevice in switchDevices.EmptyIfNull())
            {
                // A switch is listed only when it has both a management IP and a MAC address.
                if (!string.IsNullOrWhiteSpace(switchDevice.ManagementIP) &&
                    !string.IsNullOrWhiteSpace(switchDevice.MacAddress))
                {
                    // If building the entry throws, that switch is left out and the loop continues
                    // with the next one.
                    try
                    {
                        ipInformationList.Add(new IPInformationModel(switchDevice.Name,
                            new IPv4Address(switchDevice.ManagementIP), IpDeviceKind.SwitchDevice,
                            switchDevice.MacAddress, Util.Unknown, Util.Unknown, customType: Util.NetworkSwitch, note: switchDevice.Description));
                    }
                    catch (Exception)
                    {

                    }

                }
            }
            #endregion

            // Entries appear in this order: Windows, Mac, Linux, SNMP, discovery, network devices,
            // switches.
            return ipInformationList;
        }
        #endregion
    }
}
