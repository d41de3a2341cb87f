/*
 * Tree node for one host in the network scan dashboard, holding its scan DTO, name or IPv4
 * address, object kind and scan status. Each Initialize overload stores the values it receives and
 * creates one child port node per port. The port nodes are resolved from the container and
 * inserted by port number. The node's icon comes from GetImage and is recomputed when HostStatus
 * changes or IsChild is set. Child nodes show a status icon, and other nodes show an SNMP or
 * hardware icon based on object kind.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.Controls.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.TreeItems
{
    public class NetworkScanDashboardHostTreeItemViewModel : TreeItemViewModel
    {
        public AssetManagementNetworkScanHostDTO Host { get; set; }

        private string _name;
        private AssetManagementNetworkScanStatus _hostStatus;
        private bool _isChild = false;
        private IPv4Address _pv4Address;

        /// <summary>
        /// Overload with both name and IPv4 address. HostStatus is assigned first; if it equals the
        /// current status, the setter returns early and the icon is not recomputed here.
        /// </summary>
        public void Initialize(AssetManagementNetworkScanHostDTO host, List<AssetManagementNetworkScanPortDTO> portList,string name, IPv4Address ip, BradefenObjectKindNumeric objectType, AssetManagementNetworkScanStatus hostStatus = AssetManagementNetworkScanStatus.Ok)
        {
            HostStatus = hostStatus;
            Host = host;
            Name = name;
            IPv4Address = ip;
            ObjectType = objectType;

            // Children are inserted through AddSorted, keyed on the port number. The key selector
            // casts every child to the port node type, so Children must hold only port nodes.
            foreach (var port in portList)
            {
                var portVm = IoC.Get<NetworkScanDashboardPortTreeItemViewModel>();
                portVm.Initialize(port);

                Children.AddSorted<TreeItemViewModel, int>(portVm, x=> ((NetworkScanDashboardPortTreeItemViewModel)x).Port.Port);
            }
        }
        /// <summary>
        /// Overload without an IPv4 address: IPv4Address keeps whatever value it had before.
        /// </summary>
        public void Initialize(AssetManagementNetworkScanHostDTO host, List<AssetManagementNetworkScanPortDTO> portList,string name, BradefenObjectKindNumeric objectType, AssetManagementNetworkScanStatus hostStatus = AssetManagementNetworkScanStatus.Ok)
        {
            HostStatus = hostStatus;
            Host = host;
            Name = name;
            ObjectType = objectType;

            foreach (var port in portList)
            {
                var portVm = IoC.Get<NetworkScanDashboardPortTreeItemViewModel>();
                portVm.Initialize(port);

                Children.AddSorted<TreeItemViewModel, int>(portVm, x => ((NetworkScanDashboardPortTreeItemViewModel)x).Port.Port);
            }
        }
        /// <summary>
        /// Overload without a name: Name, and so DisplayText, stay as before, which is null for a
        /// fresh node.
        /// </summary>
        public void Initialize(AssetManagementNetworkScanHostDTO host, List<AssetManagementNetworkScanPortDTO> portList, IPv4Address ip, BradefenObjectKindNumeric objectType, AssetManagementNetworkScanStatus hostStatus = AssetManagementNetworkScanStatus.Ok)
        {
            HostStatus = hostStatus;
            Host = host;
            IPv4Address = ip;
            ObjectType = objectType;

            foreach (var port in portList)
            {
                var portVm = IoC.Get<NetworkScanDashboardPortTreeItemViewModel>();
                portVm.Initialize(port);

                Children.AddSorted<TreeItemViewModel, int>(portVm, x => ((NetworkScanDashboardPortTreeItemViewModel)x).Port.Port);
            }
        }

        public NetworkScanDashboardHostTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        /// <summary>
        /// A changed Name raises notifications for DisplayText, which returns Name, and for
        /// IPv4Address; an equal value is ignored.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                {
                    return;
                }

                _name = value;
                NotifyOfPropertyChange(() => DisplayText);
                NotifyOfPropertyChange(() => IPv4Address);
            }
        }

        public IPv4Address IPv4Address
        {
            get => _pv4Address;
            set => Set(ref _pv4Address, value);
        }

        public AssetManagementNetworkScanStatus HostStatus
        {
            get => _hostStatus;
            // A changed status rebuilds the icon before notifying; an unchanged value skips both
            // steps.
            set
            {
                if (value == _hostStatus)
                {
                    return;
                }
                _hostStatus = value;
                Image = GetImage();
                NotifyOfPropertyChange(() => HostStatus);
            }
        }

        public bool IsChild
        {
            get => _isChild;
            // Every set rebuilds the icon, even when the value is unchanged, and raises no IsChild
            // notification.
            set
            {
                _isChild = value;
                Image = GetImage();
            }
        }

        public override string DisplayText => Name;
        /// <summary>
        /// Read only by GetImage; setting it alone does not rebuild the icon.
        /// </summary>
        public BradefenObjectKindNumeric ObjectType { get; set; }

        /// <summary>
        /// For child nodes, Ok maps to the CloseTicket icon and Pending to Warning, while any other
        /// status falls through to null. Non-child nodes ignore status: the AssetManagementDevice
        /// kind gets the SNMP icon and all other kinds get Hardware.
        /// </summary>
        public ImageSource GetImage()
        {
            if (IsChild)
            {
                switch (HostStatus)
                {
                    case AssetManagementNetworkScanStatus.Ok:
                        return new BitmapImage(ResourceLinks.CloseTicket);
                    case AssetManagementNetworkScanStatus.Pending:
                        return new BitmapImage(ResourceLinks.Warning);
                }
            }
            else
            {
                if (ObjectType == BradefenObjectKindNumeric.AssetManagementDevice)
                {
                    return new BitmapImage(ResourceLinks.SNMP);
                }

                return new BitmapImage(ResourceLinks.Hardware);
            }
         
            return null;
        }
    }
}
