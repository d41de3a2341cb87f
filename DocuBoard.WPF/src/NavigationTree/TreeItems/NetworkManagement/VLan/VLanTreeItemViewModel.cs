/*
 * Tree node for a single VLAN. Initialize stores the customer context and the shared lists, and
 * attaches the model, so a name change refreshes the display text. It adds a custom-category child
 * only for a VLAN the server holds, and sets VLanSettingsViewModel as the content, starting its
 * initialization without awaiting it. The context menu always offers site selection and offers
 * deletion only for non-inbound logins. Deletion asks for confirmation, removes a stored VLAN from
 * the shared list and from the server, then takes the node out of its root. Site selection opens a
 * dialog and then either hands a reload flag to the settings view model or rebuilds the whole
 * network-management branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DevExpress.Mvvm.Native;
using Microsoft.VisualStudio.Threading;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Dialogs;
using TaldaLia.Bradefen.WebServices.Entities;
using Zenvirix.MVVM.Util.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan
{
    public class VLanTreeItemViewModel:TreeItemViewModel
    {
        private List<AssetManagementVLanDTO> _vLans;
        private VLanModel _vLan;
        private int _customerI3D;
        private int? _customerSiteI3D;
        /// <summary>
        /// Resolved once in the constructor; DeleteVLan uses it for the server call.
        /// </summary>
        private IAssetManagementNetworkService _networkService;
        private List<AssetManagementSwitchDTO> _switches;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;

        public VLanTreeItemViewModel(IEventAggregator eventAggregator):base(eventAggregator)
        {
            _networkService = IoC.Get<IAssetManagementNetworkService>();
            _vLans = new List<AssetManagementVLanDTO>();
            _switches = new List<AssetManagementSwitchDTO>();
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();

            ContextMenu.Add(new MenuItemViewModel(SelectSiteAsync, () => true, LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));

            Image = new BitmapImage(ResourceLinks.VLan);

            // The delete entry is added only when the login kind is not InboundLogin; the
            // site-selection entry above is always added.
            if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.InboundLogin)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteVLan, LocalizedStrings.VLanTreeItemViewModel_VLanTreeItemViewModel_Entfernen, ResourceLinks.Images.Delete));
            }

        }

        #region Properties

        /// <summary>
        /// For example, Name "Office" and VlanID "20" give "Office (20)".
        /// </summary>
        public override string DisplayText => $@"{VLan.Name} ({VLan.VlanID})";

        public override object ContentViewModel { get; protected set; }

        public VLanModel VLan
        {
            get { return _vLan; }
            set
            {
                // The handler is detached from the old model before it is replaced, so edits to an
                // old model no longer refresh this node and the old model's event stops
                // referencing this node.
                if (_vLan != null)
                {
                    _vLan.PropertyChanged -= VLanOnPropertyChanged;
                }
                Set(ref _vLan, value);
                if (_vLan != null)
                {
                    _vLan.PropertyChanged += VLanOnPropertyChanged;
                }

                // Raised on every assignment, even when Set found the same model and changed
                // nothing.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        private void VLanOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of Name re-raises DisplayText here.
            if (e.PropertyName == nameof(VLan.Name))
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }
        #endregion
        public VLanTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementVLanDTO> vLans, List<AssetManagementSwitchDTO> switches, List<AssetManagementNetworkDeviceDTO> networkDevices, VLanModel selectedVLan, List<AssetManagementPublicNetworkDTO> publicNetwork)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            // Assigned through the property so the handler is attached; it must come before the
            // I3D check and the settings setup, which both read VLan.
            VLan = selectedVLan;
            _vLans = vLans;
            _switches = switches;
            _networkDevices = networkDevices;
            _publicNetworks = publicNetwork;

            // A blank model has I3D 0, so only VLANs the server holds get the custom-category
            // child.
            if (VLan.I3D > 0)
            {
                Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>().Initialize(VLan.I3D, AssetManagementCustomCategoryObjectKind.VLan, customerI3D, ""));
            }

            var content = IoC.Get<VLanSettingsViewModel>();
            // Forget starts the settings initialization without awaiting it, so this node is
            // returned before the settings have finished loading.
            content.Initialize(new VlanSettingsInitParams(VLan.I3D, _customerI3D, _customerSiteI3D, _vLans, this, _publicNetworks)).Forget();
            ContentViewModel = content;

            return this;
        }

        /// <summary>
        /// async void so the menu entry can call it; no caller can await it or observe its
        /// exceptions.
        /// </summary>
        public async void DeleteVLan()
        {
            var res = IoC.Get<IMessageManager>().Show(LocalizedStrings.VLanTreeItemViewModel_DeleteVLan_Wollen_sie_das_VLan_wirklich_löschen_, LocalizedStrings.VLanTreeItemViewModel_DeleteVLan_Löschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes, including closing the box, cancels the whole deletion.
            if (res != MessageBoxResult.Yes) return;

            // An unsaved VLAN with I3D 0 is only removed from the tree; neither the list nor the
            // server is touched.
            if (VLan.I3D > 0)
            {
                // Removes the match by I3D from the list shared with the root and the sibling
                // nodes, so later nodes no longer see it.
                if (_vLans.FirstOrDefault(x => x.I3D == VLan.I3D) != null)
                {
                    _vLans.Remove(_vLans.FirstOrDefault(x => x.I3D == VLan.I3D));
                }

                // The filter lists just this VLAN's id, so the service call deletes by that single
                // id.
                var filter = new AssetManagementVLanFilter
                {
                    I3Ds = VLan.I3D.ObjectToList()
                };

                await _networkService.DeleteVLansByFilter(filter);
            }

            // Runs only after the server delete has been awaited, so the node stays in the tree
            // while that call is pending.
            var parent = this.GetParent<VLanRootTreeItemViewModel>();
            parent.Children.Remove(this);
        }

        /// <summary>
        /// Wraps the awaitable SelectSite for the context-menu entry; other code can await
        /// SelectSite directly.
        /// </summary>
        private async void SelectSiteAsync()
        {
            await SelectSite();
        }

        public async Task SelectSite()
        {
            // The dialog gets the customer id and this node's live VLAN model.
            var viewModel = IoC.Get<NetworkManagementSiteSelectionViewModel>().Initialize(_customerI3D, VLan);

            // Opens as a resizable 550 by 340 dialog and waits for it to close.
            var res = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);

            // The result is a nullable bool; false and null both end here without any change.
            if (res == true)
            {
                // If the dialog asks for a reload after save, the flag is passed to the settings
                // view model, but only when the content is a VLanSettingsViewModel; otherwise the
                // tree is rebuilt at once.
                if (viewModel.ReloadTreeAfterSave)
                {
                    if (ContentViewModel is VLanSettingsViewModel vLanViewModel) vLanViewModel.ReloadTreeAfterSave = viewModel.ReloadTreeAfterSave;
                }
                else
                {
                    await ReloadTree();
                }
            }
        }

        /// <summary>
        /// Clears every child of the NetworkManagementRootTreeItemViewModel ancestor, this node
        /// included, then awaits that root's LoadData.
        /// </summary>
        public async Task ReloadTree()
        {
            var parent = this.GetParent<NetworkManagementRootTreeItemViewModel>();

            parent.Children.Clear();
            // Refresh makes bound views redraw the now-empty collection before it is filled again.
            parent.Children.Refresh();
            await parent.LoadData();

            //Load all children
            parent.Children.ForEach((x) => x.LoadData().Forget());
        }
    }
}
