/*
 * Represents one public network as a node in the navigation tree. Initialize stores the customer,
 * site, network list and devices, sets the shown network, adds a custom-category child when the
 * network has a positive I3D, and starts loading a settings view model that becomes the node's
 * content. The PublicNetwork setter moves a PropertyChanged subscription from the old model to the
 * new one, so the label follows the network's name. Context-menu entries let the user pick a site,
 * which either hands a reload flag to the settings view model or rebuilds the network-management
 * tree, or delete the network from the list, the service and the parent node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Core.Resources;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using DevExpress.Xpf.RichEdit.Model.History;
using DocuBoard.BL.NetworkManagement;
using DocuBoard.Common;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Inventory;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using SnmpSharpNet;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Dialogs;
using DevExpress.Mvvm.Native;
using Microsoft.VisualStudio.Threading;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork
{
    public class PublicNetworkTreeItemViewModel : TreeItemViewModel
    {
        private PublicNetworkModel _publicNetwork;
        private int _customerI3D;
        private int? _customerSiteI3D;
        /// <summary>
        /// Replaced by the list given to Initialize, which is passed on to the settings view
        /// model's init parameters and shrunk by DeletePublicNetwork.
        /// </summary>
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;
        private IAssetManagementNetworkService _networkService;
        private List<SwitchPortDeviceModel> _devices;

        public PublicNetworkTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            _networkService = IoC.Get<IAssetManagementNetworkService>();

            // Empty lists keep the fields non-null until Initialize supplies the real ones.
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();
            _devices = new List<SwitchPortDeviceModel>();

            ContextMenu.Add(new MenuItemViewModel(SelectSiteAsync, () => true, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen, new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Site16)));
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.VLan);

            // Site selection is always offered, but the delete entry is added only when the login
            // kind is not MuiltipleTickets.
            if (TicketManager.LoginKind != WebLoginType.MuiltipleTickets){
                ContextMenu.Add(new MenuItemViewModel(DeletePublicNetwork, CommonResources.uppercase_delete, ResourceLinks.Images.Delete));
            }
        }

        public override string DisplayText
        {
            // For Name "Office" and NetworkID "42" this yields "Office (42)"; it dereferences
            // PublicNetwork, so it needs Initialize to have set a non-null network.
            get { return PublicNetwork.Name + " (" + PublicNetwork.NetworkID + ")"; }
        }

        public override object ContentViewModel { get; protected set; }

        public PublicNetworkModel PublicNetwork
        {
            get { return _publicNetwork; }
            set
            {
                // Detaching from the old model stops it from raising DisplayText refreshes for a
                // node that no longer shows it.
                if (_publicNetwork != null)
                {
                    _publicNetwork.PropertyChanged -= PublicNetworkOnPropertyChanged;
                }

                this.Set(ref _publicNetwork, value);

                if (_publicNetwork != null)
                {
                    _publicNetwork.PropertyChanged += PublicNetworkOnPropertyChanged;
                }

                // DisplayText is derived from the model, so every assignment must announce it.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        private void PublicNetworkOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name triggers a refresh, so a changed NetworkID is not reflected in the label
            // until PublicNetwork is set again.
            if (e.PropertyName == "Name")
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        /// <summary>
        /// Must run before the node is used, and selectedPublicNetwork must be non-null because its
        /// I3D is read below; returns this so creation and initialization can be chained.
        /// </summary>
        public PublicNetworkTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementPublicNetworkDTO> publicNetworks, PublicNetworkModel selectedPublicNetwork, List<SwitchPortDeviceModel> devices)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _publicNetworks = publicNetworks;
            _devices = devices;

            PublicNetwork = selectedPublicNetwork;

            // A network with I3D 0 or below gets no custom-category child.
            if (PublicNetwork.I3D > 0)
            {
                Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>().Initialize(PublicNetwork.I3D, AssetManagementCustomCategoryObjectKind.PublicNetworks, customerI3D: _customerI3D));
            }

            var publicNetworkViewModel = IoC.Get<PublicNetworkSettingsViewModel>();
            // Forget starts the settings load without awaiting it, so ContentViewModel is set and
            // Initialize returns before that data has arrived.
            publicNetworkViewModel.Initialize(new PublicNetworkSettingsInitParams(_publicNetwork.I3D, _customerI3D, _customerSiteI3D, this, _publicNetworks, _devices)).Forget();
            ContentViewModel = publicNetworkViewModel;

            return this;
        }

        public async void DeletePublicNetwork()
        {
            // Any answer other than Yes leaves everything untouched.
            MessageBoxResult result = IoC.Get<IMessageManager>().Show(PublicNetworkResources.AreYouSure, PublicNetworkResources.DeletePublicNetwork, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Networks with I3D 0 or below are only removed from the tree, with no list or service
            // call.
            if (PublicNetwork.I3D > 0)
            {
                if (_publicNetworks.FirstOrDefault(x => x.I3D == PublicNetwork.I3D) != null)
                {
                    // Removes just the first list entry with a matching I3D.
                    _publicNetworks.Remove(_publicNetworks.FirstOrDefault(x => x.I3D == PublicNetwork.I3D));
                }

                await _networkService.DeletePublicNetworksByFilter(new AssetManagementPublicNetworkFilter() { I3Ds = PublicNetwork.I3D.ObjectToList() });
            }

            // The node leaves its parent only after the awaited service delete has completed.
            PublicNetworkRootTreeItemViewModel publicNetworkRootTreeItemViewModel = GetParent<PublicNetworkRootTreeItemViewModel>();
            publicNetworkRootTreeItemViewModel.Children.Remove(this);
        }

        /// <summary>
        /// The async void wrapper lets the menu item invoke the awaitable SelectSite.
        /// </summary>
        private async void SelectSiteAsync()
        {
            await SelectSite();
        }

        public async Task SelectSite()
        {
            var selectSiteViewModel = IoC.Get<NetworkManagementSiteSelectionViewModel>().Initialize(_customerI3D, PublicNetwork);
            var result = await IoC.Get<IWindowManager>().ShowDialogAsync(selectSiteViewModel, null, ResizeMode.CanResize, 550, 340);
            // The dialog result is nullable, so a cancelled or closed dialog (false or null)
            // changes nothing.
            if (result == true)
            {
                // When the dialog asks to reload after saving, only the flag is handed to the
                // settings view model, and nothing happens if the content is another type;
                // otherwise the tree is rebuilt at once.
                if (selectSiteViewModel.ReloadTreeAfterSave)
                {
                    if (!(ContentViewModel is PublicNetworkSettingsViewModel viewModel))
                    {
                        return;
                    }
                    viewModel.ReloadTreeAfterSave = selectSiteViewModel.ReloadTreeAfterSave;
                }
                else
                {
                    await ReloadTree();
                }
            }
        }

        public async Task ReloadTree()
        {
            // Clears and refreshes the root's children, awaits the root's own LoadData, then
            // starts LoadData on each new child without waiting for them.
            var networkManagementRootViewModel = GetParent<NetworkManagementRootTreeItemViewModel>();
            networkManagementRootViewModel.Children.Clear();
            networkManagementRootViewModel.Children.Refresh();

            await networkManagementRootViewModel.LoadData();
            networkManagementRootViewModel.Children.ForEach(x => x.LoadData().Forget());
        }
    }
}
