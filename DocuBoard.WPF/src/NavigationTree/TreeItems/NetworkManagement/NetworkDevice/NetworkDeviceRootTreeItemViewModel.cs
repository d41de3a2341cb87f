/*
 * Forms the top node of the network-device branch in the navigation tree. Initialize stores the
 * customer ids and the shared device and VLAN lists but creates no children. LoadData then adds
 * one category node for each distinct DeviceKind, and each category filters its own devices. The
 * context menu's add entry appends a device node for a blank model directly under this root and
 * selects it.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using Caliburn.Micro;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice
{
    public class NetworkDeviceRootTreeItemViewModel : TreeItemViewModel
    {


        private int _customerI3D;
        private int? _customerSiteI3D;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementVLanDTO> _vLans;

        public NetworkDeviceRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _vLans = new List<AssetManagementVLanDTO>();
            this.Image = new BitmapImage(Resources.ResourceLinks.Router);
            var tempContextMenu = new BindableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(AddNewNetworkDevice, LocalizedStrings.NetworkDeviceRootTreeItemViewModel_NetworkDeviceRootTreeItemViewModel_Netzwerkgerät_hinzufügen, new BitmapImage(Resources.ResourceLinks.Add))
            };
            ContextMenu = tempContextMenu;
        }

        public override string DisplayText => LocalizedStrings.NetworkDeviceRootTreeItemViewModel_DisplayText_Netzwerkgerät;

        /// <summary>
        /// Only category children become grid rows, so device nodes added through
        /// AddNewNetworkDevice sit under this root but are not listed.
        /// </summary>
        public override IList<object> Data => Children.Where(x => x is NetworkDeviceCategoryTreeItemViewModel).Cast<NetworkDeviceCategoryTreeItemViewModel>().Cast<object>().ToList();

        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(LocalizedStrings.NetworkDeviceRootTreeItemViewModel_Columns_Kategorie, nameof(NetworkDeviceCategoryTreeItemViewModel.CategoryName))
        };

        /// <summary>
        /// Call LoadData after this method; until then Children is empty. If LoadData runs without
        /// Initialize, the constructor's empty lists produce no categories.
        /// </summary>
        public NetworkDeviceRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementVLanDTO> vLans)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _vLans = vLans;
            _networkDevices = networkDevices;

            return this;
        }

        public override Task LoadData()
        {
            // Distinct keeps first-seen order. For example, kinds Switch, Router, Switch give two
            // categories, Switch then Router. A null kind becomes a category of its own.
            var tempNetworkDeviceCategories = _networkDevices.Select(x => x.DeviceKind).Distinct().ToList();

            foreach (var tempNetworkDeviceCategory in tempNetworkDeviceCategories)
            {
                // Each category receives this root as the parent that its device nodes will get.
                Children.Add((TreeItemViewModel)IoC.Get<NetworkDeviceCategoryTreeItemViewModel>().Initialize(this, tempNetworkDeviceCategory, _customerI3D, _customerSiteI3D, _networkDevices, _vLans, loadChilds: true));
            }

            // LoadData adds to Children without clearing them first, so each call appends another
            // set of category nodes.
            return base.LoadData();
        }

        private void AddNewNetworkDevice()
        {
            // The new model carries this root's customer and site ids. The device is not added to
            // _networkDevices here, and this root is passed as the node's parent.
            var networkDeviceItem = IoC.Get<NetworkDeviceTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _networkDevices, _vLans, new NetworkDeviceModel(_customerI3D, _customerSiteI3D), this);
            Children.Add(networkDeviceItem);
            // The new node is selected right after it is added to the tree.
            networkDeviceItem.IsSelected = true;
        }
    }
}
