/*
 * Builds the network-management branch of the navigation tree for one customer, optionally
 * narrowed to a single site. Callers first pass the ids through Initialize. LoadData then fetches
 * VLANs, network devices, switches and public networks concurrently from a network service
 * resolved through IoC. It filters the results by site when a site is set and stores them in the
 * four list fields. Those lists then feed the overview content view model and four child tree
 * items, which receive the same list references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview
{
    public class NetworkOverviewRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Resolved from the IoC container rather than passed in, so the container must provide
        /// this service by the time the constructor runs.
        /// </summary>
        private readonly IAssetManagementNetworkService _networkService;
        private List<AssetManagementVLanDTO> _vLans;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementSwitchDTO> _switches;
        private int _customerI3D;
        private int? _customerSiteI3D;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;

        /// <summary>
        /// Every list starts empty, so the fields are never null before LoadData replaces them.
        /// </summary>
        public NetworkOverviewRootTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            _networkService = IoC.Get<IAssetManagementNetworkService>();
            _vLans = new List<AssetManagementVLanDTO>();
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _switches = new List<AssetManagementSwitchDTO>();
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();
            
            Image = new BitmapImage(ResourceLinks.VLan);
        }

        public override string DisplayText => LocalizedStrings.NetworkOverviewRootTreeItemViewModel_DisplayText_Übersicht;
        public override object ContentViewModel { get; protected set; }

        /// <summary>
        /// Must run before LoadData, which reads both ids; without it the customer id stays 0 and
        /// the site id stays null. Returns this so creation and initialization can be chained.
        /// </summary>
        public NetworkOverviewRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        public override async System.Threading.Tasks.Task LoadData()
        {
            // Each request starts here and is not awaited on its own, so all four run concurrently
            // until the WhenAll below.
            var vLanGetTask = _networkService.GetVLansByFilter(new AssetManagementVLanFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });
            
            var networkDevicesGetTask = _networkService.GetNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });
            
            var switchesGetTask = _networkService.GetSwitchesByFilter(new AssetManagementSwitchFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });
            
            // Of the four filters, only the public-network one sets LoadAllInformation.
            var publicNetworkGetTask = _networkService.GetPublicNetworksByFilter(new AssetManagementPublicNetworkFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList(),
                LoadAllInformation = true
            });

            // If any request faults, WhenAll throws here. The Result reads below are therefore
            // reached only after all four have completed, and they do not block.
            await System.Threading.Tasks.Task.WhenAll(vLanGetTask, networkDevicesGetTask, switchesGetTask, publicNetworkGetTask);

            var vLanResult = vLanGetTask.Result.Data;
            var networkDeviceResult = networkDevicesGetTask.Result.Data;
            var switchesResult = switchesGetTask.Result.Data;
            var publicNetworkResult = publicNetworkGetTask.Result.Data;

            // A null site id keeps every item for the customer. Otherwise only items whose
            // CustomerSiteI3D equals the site id remain: with site 7, an item at site 7 is kept,
            // while items at site 3 or with no site are dropped.
            if (_customerSiteI3D is null)
            {
                _vLans = vLanResult;
                _networkDevices = networkDeviceResult;
                _switches = switchesResult;
                _publicNetworks = publicNetworkResult;
            }
            else
            {
                _vLans = vLanResult.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
                _networkDevices = networkDeviceResult.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
                _switches = switchesResult.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
                _publicNetworks = publicNetworkResult.Where(x => x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            // The overview content receives only the VLANs and switches, not the devices or public
            // networks.
            var overviewViewModel = IoC.Get<NetworkOverviewViewModel>()
                .Initialize(_customerI3D, _customerSiteI3D, _vLans, _switches);
            ContentViewModel = overviewViewModel;

            // Children are added in a fixed order: public networks, VLANs, devices, switches.
            // Several of them are given the same list instances.
            Children.Add(IoC.Get<PublicNetworkRootTreeItemViewModel>().Initialize(_customerI3D,
                _customerSiteI3D, _publicNetworks));
            Children.Add(IoC.Get<VLanRootTreeItemViewModel>().Initialize(_customerI3D,
                _customerSiteI3D, _vLans, _switches, _networkDevices, _publicNetworks));
            Children.Add(IoC.Get<NetworkDeviceRootTreeItemViewModel>().Initialize(_customerI3D,
                _customerSiteI3D, _networkDevices, _vLans));
            Children.Add(IoC.Get<SwitchRootTreeItemViewModel>().Initialize(_customerI3D,
                _customerSiteI3D, _switches, _networkDevices, _vLans));
        }
    }
}
