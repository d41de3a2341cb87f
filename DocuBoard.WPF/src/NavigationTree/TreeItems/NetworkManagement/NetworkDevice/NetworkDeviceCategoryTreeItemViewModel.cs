/*
 * Groups the network devices of one device kind under a folder node in the navigation tree. The
 * root node calls Initialize with the full device and VLAN lists and a kind name. When loadChilds
 * is true, CreateChildren picks the devices whose DeviceKind matches that name and adds one device
 * node for each. Every device node gets the full lists and the root node, not this category, as
 * its parent. Data hands the grid the NetworkDevice of each device child, and Columns lays out the
 * rows.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice
{
    public class NetworkDeviceCategoryTreeItemViewModel : TreeItemViewModel
    {
        #region Fields

        private string _categoryName;
        private NetworkDeviceRootTreeItemViewModel _parentTreeItem;
        private int _customerI3D;
        private int? _customerSiteI3D;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementVLanDTO> _vLans;
        #endregion

        #region Construction


        public NetworkDeviceCategoryTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            // Initialize replaces these empty lists with the caller's list instances.
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _vLans = new List<AssetManagementVLanDTO>();
            this.Image = new BitmapImage(Resources.ResourceLinks.Folder);
        }
        #endregion


        #region Properties
        public override string DisplayText => CategoryName;

        /// <summary>
        /// Only children of type NetworkDeviceTreeItemViewModel become rows, and any other child
        /// type is skipped. The columns bind by NetworkDeviceModel property names, so each
        /// NetworkDevice value should expose Name, DeviceKind and MacAddress.
        /// </summary>
        public override IList<object> Data => Children.OfType<NetworkDeviceTreeItemViewModel>().Select(x => (object)x.NetworkDevice).ToList();

        public override Views.DataExplorer.DynamicGridView.DisplayColumn[] Columns => new Views.DataExplorer.DynamicGridView.DisplayColumn[]
        {
            new Views.DataExplorer.DynamicGridView.DisplayColumn(LocalizedStrings.NetworkDeviceRootTreeItemViewModel_Columns_Name, nameof(NetworkDeviceModel.Name)),
            new Views.DataExplorer.DynamicGridView.DisplayColumn(LocalizedStrings.NetworkDeviceRootTreeItemViewModel_Columns_Geräteart, nameof(NetworkDeviceModel.DeviceKind)),
            new Views.DataExplorer.DynamicGridView.DisplayColumn(LocalizedStrings.NetworkDeviceRootTreeItemViewModel_Columns_MAC_Adresse, nameof(NetworkDeviceModel.MacAddress))
        };

        public string CategoryName
        {
            get => _categoryName;
            set => Set(ref _categoryName, value, nameof(CategoryName));
        }
        #endregion
        /// <summary>
        /// Initialize stores the caller's lists by reference, not copies, and returns this so it
        /// can be chained straight after IoC.Get. With loadChilds false, Children stays empty.
        /// </summary>
        public NetworkDeviceCategoryTreeItemViewModel Initialize(NetworkDeviceRootTreeItemViewModel parent, string categoryName, int customerI3D, int? customerSiteI3D, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementVLanDTO> vLans, bool loadChilds = true)
        {
            _parentTreeItem = parent;
            this.CategoryName = categoryName;
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _networkDevices = networkDevices;
            _vLans = vLans;

            if (loadChilds)
            {
                CreateChildren();
            }
            return this;
        }

        private void CreateChildren()
        {
            // The match ignores case under the invariant culture, so a category named "Switch"
            // also takes devices whose kind is "SWITCH". string.Equals returns true for two nulls,
            // so a category with a null name collects the devices that have no kind.
            var tempNetworkDevices = _networkDevices.Where(x => string.Equals(x.DeviceKind, this.CategoryName, StringComparison.InvariantCultureIgnoreCase)).ToList();
            foreach (var tempNetworkDevice in tempNetworkDevices)
            {
                // Each device node wraps the DTO in a new NetworkDeviceModel. It receives the
                // unfiltered device and VLAN lists, not just this category's subset.
                Children.Add((TreeItemViewModel)IoC.Get<NetworkDeviceTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _networkDevices, _vLans, new NetworkDeviceModel(tempNetworkDevice), _parentTreeItem));
            }
        }
    }
}
