/*
 * Carries what the public network settings view model needs to load or create a network. It holds
 * the optional network id, the owning customer and site, and the tree item to reload after saving.
 * It also holds the shared network list and the switch port devices that are passed on to the IP
 * windows.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using Zenvirix.MVVM.Util.Implementations;

    public class PublicNetworkSettingsInitParams
    {
        /// <summary>
        /// The list arguments are stored by reference, so edits that Save makes to publicNetworks
        /// are visible to whoever passed the list.
        /// </summary>
        public PublicNetworkSettingsInitParams(int? publicNetworkI3D, int customerI3D, int? customerSiteI3D, PublicNetworkTreeItemViewModel publicNetworkTreeItemViewModel, 
            List<AssetManagementPublicNetworkDTO> publicNetworks, List<SwitchPortDeviceModel> devices) 
        {
            PublicNetworkI3D = publicNetworkI3D;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            this.PublicNetworkTreeItemViewModel = publicNetworkTreeItemViewModel;
            PublicNetworks = publicNetworks;
            Devices = devices;
        }

        /// <summary>
        /// Null makes the settings view model start from a new blank model for CustomerI3D and
        /// CustomerSiteI3D.
        /// </summary>
        public int? PublicNetworkI3D
        {
            get;
            set;
        }

        public int CustomerI3D
        {
            get;
            set;
        }

        public int? CustomerSiteI3D
        {
            get;
            set;
        }

        /// <summary>
        /// Its ReloadTree is awaited after a successful save when ReloadTreeAfterSave is set.
        /// </summary>
        public PublicNetworkTreeItemViewModel PublicNetworkTreeItemViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Save removes the entry for an existing network and appends the saved DTOs to this list.
        /// </summary>
        public List<AssetManagementPublicNetworkDTO> PublicNetworks
        {
            get;
            set;
        }

        public List<SwitchPortDeviceModel> Devices
        {
            get;
            set;
        }
    }
}
