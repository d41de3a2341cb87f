/*
 * Builds a navigation-tree node that groups one customer's public networks and shows them as grid
 * rows. Initialize must run first to store the customer key, the optional site key and the network
 * DTOs. LoadData then requests five kinds of device for that customer at the same time, merges
 * them into one device list ordered by name, and adds one child node per public network. Every
 * child, including those added from the context menu, gets the same network list and the same
 * device list instance.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork
{
    public class PublicNetworkRootTreeItemViewModel : TreeItemViewModel
    {
        private int _customerI3D;
        private int? _customerSiteI3D;
        /// <summary>
        /// Holds an empty list from the constructor until Initialize replaces it with the caller's
        /// list, which is stored by reference rather than copied.
        /// </summary>
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;
        /// <summary>
        /// LoadData only appends to this list, and each child node is handed this same instance
        /// rather than a copy.
        /// </summary>
        private List<SwitchPortDeviceModel> _devices;

        public PublicNetworkRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();
            _devices = new List<SwitchPortDeviceModel>();

            Image = new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.VLan);
            // The menu has a single entry, and it runs AddNewPublicNetwork.
            ContextMenu = new BindableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(AddNewPublicNetwork, beltetra.iid.CYB(), new System.Windows.Media.Imaging.BitmapImage(Resources.ResourceLinks.Add)),
            };
        }

        public override string DisplayText => beltetra.iid.CYb();
        /// <summary>
        /// Only children that are PublicNetworkTreeItemViewModel instances become grid rows; any
        /// other child type is filtered out.
        /// </summary>
        public override IList<object> Data => Children.Where(x => x is PublicNetworkTreeItemViewModel).Cast<PublicNetworkTreeItemViewModel>().Cast<object>().ToList();

        /// <summary>
        /// A new array of column definitions is built each time this property is read.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(beltetra.iid.CYC(), beltetra.iid.CYc()),
            new DisplayColumn(Resources.LocalizedStrings.VLanRootTreeItemViewModel_Columns_Name, beltetra.iid.CYD()),
            new DisplayColumn(Resources.LocalizedStrings.VLanRootTreeItemViewModel_Columns_Untere_IP_Grenze, beltetra.iid.CYd()),
            new DisplayColumn(Resources.LocalizedStrings.VLanRootTreeItemViewModel_Columns_Obere_IP_Grenze, beltetra.iid.CYE()),
            new DisplayColumn(Resources.LocalizedStrings.VLanRootTreeItemViewModel_Columns_Subnetmaske, beltetra.iid.CYe()),
        };

        /// <summary>
        /// Returns this so a caller can chain it directly onto IoC.Get and receive the configured
        /// instance.
        /// </summary>
        public PublicNetworkRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementPublicNetworkDTO> publicNetworks)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _publicNetworks = publicNetworks;

            return this;
        }

        public async override Task LoadData()
        {
            // All five requests below are started before anything is awaited, so they run at the
            // same time instead of one after another.
            var tasks = new List<Task>();

            var windowsDevicesGetTask = IoC.Get<DocuBoard.Contracts.Bradefen.IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter() { CustomerI3D = _customerI3D });
            var snmpDevicesGetTask = IoC.Get<DocuBoard.Contracts.Bradefen.IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest
            {
                Filter = new Bradefen.Interfaces.Monitoring.Nable.Assets.AssetManagementSNMPDetailFilter { CustomerI3Ds = new List<int?> { _customerI3D } }
            });
            // All five requests filter on the same customer key, while the site key plays no part
            // in loading devices.
            var networkDevicesGetTask = IoC.Get<DocuBoard.Contracts.NetworkManagement.IAssetManagementNetworkService>().GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter { CustomerI3Ds = _customerI3D.ObjectToList() });
            var switchesGetTask = IoC.Get<DocuBoard.Contracts.NetworkManagement.IAssetManagementNetworkService>().GetSwitchesByFilter(new AssetManagementSwitchFilter { CustomerI3Ds = _customerI3D.ObjectToList() });
            var networkDiscoveryObjectsGetTask = IoC.Get<DocuBoard.Contracts.Bradefen.Inventory.IAssetManagementNetworkDiscoveryObjectService>().GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter { CustomerI3Ds = _customerI3D.ObjectToList() });

            tasks.AddMany(windowsDevicesGetTask, snmpDevicesGetTask, networkDevicesGetTask, switchesGetTask, networkDiscoveryObjectsGetTask);

            // If any request faults, this await throws, and no devices or children are added.
            await Task.WhenAll(tasks);

            // After WhenAll has finished, reading Result returns at once and does not block.
            var windowsDevices = windowsDevicesGetTask.Result.Data.ToList();
            var snmpDevices = snmpDevicesGetTask.Result.Data.ToList();
            var networkDevices = networkDevicesGetTask.Result.Data.ToList();
            var switches = switchesGetTask.Result.Data.ToList();
            var networkDiscoveryObjects = networkDiscoveryObjectsGetTask.Result.Data.ToList();

            foreach (var windowsDevice in windowsDevices)
            {
                // Devices with no customer key are skipped, because the model needs a non-null
                // value.
                if (windowsDevice.CustomerI3D != null)
                {
                    var device = new SwitchPortDeviceModel(windowsDevice.I3D, windowsDevice.CustomerI3D.Value, windowsDevice.ShortName, Bradefen.Interfaces.BradefenObjectKindNumeric.AssetManagementDevice);
                    // AddSorted is passed DeviceName as its key, so entries from all five sources
                    // are merged into one list ordered by name.
                    _devices.AddSorted(device, x => x.DeviceName);
                }
            }

            foreach (var snmpDevice in snmpDevices)
            {
                if (snmpDevice.CustomerI3D != null)
                {
                    // A custom name is used only when it holds visible text; for example, a
                    // CustomDeviceName of "   " falls back to DeviceName.
                    if (!string.IsNullOrWhiteSpace(snmpDevice.CustomDeviceName))
                    {
                        var device = new SwitchPortDeviceModel(snmpDevice.I3D, snmpDevice.CustomerI3D.Value, snmpDevice.CustomDeviceName, Bradefen.Interfaces.BradefenObjectKindNumeric.SnmpDetail);
                        _devices.AddSorted(device, x => x.DeviceName);
                    }
                    else
                    {
                        var device = new SwitchPortDeviceModel(snmpDevice.I3D, snmpDevice.CustomerI3D.Value, snmpDevice.DeviceName, Bradefen.Interfaces.BradefenObjectKindNumeric.SnmpDetail);
                        _devices.AddSorted(device, x => x.DeviceName);
                    }
                }
            }

            foreach (var swtch in switches)
            {
                var device = new SwitchPortDeviceModel(swtch.I3D, swtch.CustomerI3D, swtch.Name, Bradefen.Interfaces.BradefenObjectKindNumeric.Switch);
                _devices.AddSorted(device, x => x.DeviceName);
            }

            foreach (var networkDevice in networkDevices)
            {
                var device = new SwitchPortDeviceModel(networkDevice.I3D, networkDevice.CustomerI3D, networkDevice.Name, Bradefen.Interfaces.BradefenObjectKindNumeric.NetworkDevice);
                _devices.AddSorted(device, x => x.DeviceName);
            }

            foreach (var networkDiscoveryObject in networkDiscoveryObjects)
            {
                // Discovery objects use the same fallback rule: CustomName if it holds visible
                // text, otherwise HostName.
                var device = new SwitchPortDeviceModel(networkDiscoveryObject.I3D, networkDiscoveryObject.CustomerI3D, !string.IsNullOrWhiteSpace(networkDiscoveryObject.CustomName) ? networkDiscoveryObject.CustomName : networkDiscoveryObject.HostName, Bradefen.Interfaces.BradefenObjectKindNumeric.NetworkDiscovery);
                _devices.AddSorted(device, x => x.DeviceName);
            }

            // Each DTO is wrapped in its own PublicNetworkModel, and each child also gets the full
            // network list and the shared device list.
            foreach (var pn in _publicNetworks)
            {
                Children.Add(IoC.Get<PublicNetworkTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _publicNetworks, new PublicNetworkModel(pn), _devices));
            }
        }

        public void AddNewPublicNetwork()
        {
            // The model is built only from the customer and site keys, so the new node starts as
            // an empty network rather than a copy of an existing one.
            var publicNetwork = IoC.Get<PublicNetworkTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _publicNetworks, new PublicNetworkModel(_customerI3D, _customerSiteI3D), _devices);
            Children.Add(publicNetwork);
            // Selection is set after the node has been added to Children, so the node is already
            // in the tree when it becomes the selected item.
            publicNetwork.IsSelected = true;
        }
    }
}
