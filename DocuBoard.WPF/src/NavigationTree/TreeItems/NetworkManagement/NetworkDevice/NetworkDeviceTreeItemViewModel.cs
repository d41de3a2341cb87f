/*
 * Holds one network device in the navigation tree and wires it to its settings content. The
 * constructor resolves the network service and builds the context menu. Initialize must run before
 * the item is used: it stores the customer ids, the device and VLAN lists passed in by the caller
 * and the parent root item, then adds child items and the settings view model. The NetworkDevice
 * setter keeps DisplayText in step with the device's name. Deleting touches the service, the
 * shared device list and the tree, while site selection can rebuild the whole network management
 * subtree.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using Caliburn.Micro;
    using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
    using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Filter;
    using Bradefen.Interfaces.Administration.Connections;
    using Bradefen.Interfaces.CustomCategory;
    using DocuBoard.Common.Extensions;
    using Contracts.NetworkManagement;
    using Content;
    using CustomCategory;
    using DevExpress.Mvvm.Native;
    using Dialogs;
    using DocuBoard.WPF.Abstractions.ContextMenu;
    using DocuBoard.WPF.Extensions;
    using General;
    using Microsoft.VisualStudio.Threading;
    using Zenvirix.MVVM.Util.Interfaces;
    using Zenvirix.MVVM.Util.Util.Extensions;
    using Resources;

    /// <summary>
    /// Represents the TreeItemViewModel of an network device.
    /// </summary>
    public class NetworkDeviceTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Customer id passed on to the custom category child and to the site selection dialog.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;
        private NetworkDeviceModel _networkDevice;
        private readonly IAssetManagementNetworkService _networkService;

        /// <summary>
        /// The list object handed in by Initialize, so removing a device here also changes the
        /// caller's list and the one given to the settings view model.
        /// </summary>
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementVLanDTO> _vLans;
        private NetworkDeviceRootTreeItemViewModel _parentRootTreeItem;

        /// <summary>
        /// Initializes new object of <see cref="NetworkDeviceTreeItemViewModel"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator</param>
        public NetworkDeviceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            _networkService = IoC.Get<IAssetManagementNetworkService>();
            // Keeps _vLans non-null until Initialize replaces it with the caller's list.
            _vLans = new List<AssetManagementVLanDTO>();

            // The site selection entry is always enabled, because its can-execute delegate returns
            // true.
            ContextMenu.Add(new MenuItemViewModel(SelectSiteAsync, () => true, DocuBoard.WPF.Resources.LocalizedStrings.MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen, new BitmapImage(ResourceLinks.Site16)));
            Image = new BitmapImage(ResourceLinks.Router);

            // The delete entry is only offered when the login kind is not DocuBoard.
            if (TicketManager.LoginKind != WebLoginType.DocuBoard)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteNetworkDevice, DocuBoard.WPF.Resources.LocalizedStrings.NetworkDeviceTreeItemViewModel_NetworkDeviceTreeItemViewModel_Entfernen, ResourceLinks.Images.Delete));
            }
        }

        /// <summary>
        /// Gets the displayed text of the tree item.
        /// </summary>
        public override string DisplayText => NetworkDevice.Name;

        /// <summary>
        /// Gets the ViewModel of the content
        /// </summary>
        public override object ContentViewModel { get; protected set; }

        /// <summary>
        /// Gets or sets the network device
        /// </summary>
        public NetworkDeviceModel NetworkDevice
        {
            get => _networkDevice;
            set
            {
                // The handler is detached from the old model before it is replaced, so a discarded
                // model no longer raises DisplayText updates for this item.
                if (_networkDevice is not null)
                {
                    _networkDevice.PropertyChanged -= NetworkDeviceOnPropertyChanged;
                }

                Set(ref _networkDevice, value);

                if (_networkDevice is not null)
                {
                    _networkDevice.PropertyChanged += NetworkDeviceOnPropertyChanged;
                }

                // Raised on every assignment, even when the same model is set again.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        private void NetworkDeviceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name matters here, because DisplayText reads nothing else from the model.
            if (e.PropertyName == nameof(NetworkDevice.Name))
            {
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        /// <summary>
        /// Initializes the <see cref="NetworkDeviceTreeItemViewModel"/> object
        /// </summary>
        /// <param name="customerI3D">customer<see cref="int"/> database id</param>
        /// <param name="customerSiteI3D">customerSite<see cref="int"/> database id</param>
        /// <param name="networkDevices">allLoadedNetWorkDevices</param>
        /// <param name="vLans">allLoadedVLans</param>
        /// <param name="selectedNetWorkDevice">requested <see cref="NetworkDeviceModel"/> object</param>
        /// <param name="parent">NetworkDeviceRootTreeItemViewModel</param>
        /// <returns>The initialized <see cref="NetworkDeviceTreeItemViewModel"/> object</returns>
        public NetworkDeviceTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementVLanDTO> vLans, NetworkDeviceModel selectedNetWorkDevice, NetworkDeviceRootTreeItemViewModel parent)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            // Assigned through the property so the change handler gets attached; the value must
            // not be null, since I3D is read just below.
            NetworkDevice = selectedNetWorkDevice;
            _networkDevices = networkDevices;
            _vLans = vLans;

            _parentRootTreeItem = parent;

            // A positive I3D marks a device already saved in the backend; an unsaved device with
            // I3D 0 gets no custom category child.
            if (NetworkDevice.I3D > 0)
            {
                //Add CustomCategory
                Children.Add(IoC.Get<CustomCategoryColumnTreeItemViewModel>().Initialize(NetworkDevice.I3D, AssetManagementCustomCategoryObjectKind.NetworkManagement, _customerI3D, nameof(NetworkDeviceTreeItemViewModel)));
            }

            // Passes this item along with the shared lists so the settings view model can work
            // with both the tree item and the root.
            var contentModel = IoC.Get<NetworkDeviceSettingsViewModel>().Initialize(NetworkDevice, _networkDevices, _vLans, _parentRootTreeItem,this);
            ContentViewModel = contentModel;

            return this;
        }

        /// <summary>
        /// Deletes the selected network device
        /// </summary>
        public async void DeleteNetworkDevice()
        {
            // Any answer other than Yes leaves the device untouched.
            var result = IoC.Get<IMessageManager>().Show(DocuBoard.WPF.Resources.LocalizedStrings.NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Wollen_sie_das_Netzwerkgerät_wirklich_löschen_, DocuBoard.WPF.Resources.LocalizedStrings.NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Löschen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // An unsaved device skips the service call and the list removal, and is only taken out
            // of the tree.
            if (NetworkDevice.I3D > 0)
            {
                // The service call is awaited before the tree item is removed; if it fails, the
                // error is shown and the item stays in the tree and in the shared list.
                var deleteResult = await _networkService.DeleteNetworkDevicesByFilter(new AssetManagementNetworkDeviceFilter() { I3Ds = NetworkDevice.I3D.ObjectToList() });
                if (deleteResult.IsError)
                {
                    IoC.Get<IMessageManager>().Show(deleteResult.Message, DocuBoard.WPF.Resources.LocalizedStrings.NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Löschen, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Matches by I3D and removes only the first entry found.
                if (_networkDevices.FirstOrDefault(x => x.I3D == NetworkDevice.I3D) != null)
                {
                    _networkDevices.Remove(_networkDevices.FirstOrDefault(x => x.I3D == NetworkDevice.I3D));
                }
            }

            // Both parents are looked up because the item may sit directly under the root or
            // inside a category node.
            var networkDeviceRootTreeItemViewModel = GetParent<NetworkDeviceRootTreeItemViewModel>();
            var categoryTreeItemViewModel = GetParent<NetworkDeviceCategoryTreeItemViewModel>();
            if (networkDeviceRootTreeItemViewModel.Children.Contains(this))
            {
                networkDeviceRootTreeItemViewModel.Children.Remove(this);
            }
            else
            {
                categoryTreeItemViewModel.Children.Remove(this);

                // A category left empty is removed as well; for example, a category holding one
                // device ends with zero children and disappears from the root.
                if (!categoryTreeItemViewModel.Children.Any())
                {
                    networkDeviceRootTreeItemViewModel.Children.Remove(categoryTreeItemViewModel);
                }
            }
        }
        /// <summary>
        /// Wrapper that lets the context menu entry start the Task-returning SelectSite as a plain
        /// action.
        /// </summary>
        private async void SelectSiteAsync()
        {
            await SelectSite();
        }

        public async Task SelectSite()
        {
            var viewModel = IoC.Get<NetworkManagementSiteSelectionViewModel>().Initialize(_customerI3D, NetworkDevice);
            // Opens a resizable 550 by 340 dialog; the result is a nullable bool and only true
            // continues.
            var result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, null, ResizeMode.CanResize, 550, 340);
            if (result == true)
            {
                // When the dialog asks for a reload after saving, the flag is handed to the
                // settings view model instead of reloading now.
                if (viewModel.ReloadTreeAfterSave == true)
                {
                    if (ContentViewModel is NetworkDeviceSettingsViewModel model)
                    {
                        model.ReloadTreeAfterSave = viewModel.ReloadTreeAfterSave;
                    }
                }
                else
                {
                    //If no object has been saved yet, the tree item will be reloaded.
                    await ReloadTree();
                }
            }
        }

        public async Task ReloadTree()
        {
            var networkManagementRootTreeItemViewModel = GetParent<NetworkManagementRootTreeItemViewModel>();

            // Clears and refreshes the root's children, awaits the root's own LoadData, then
            // starts each child's LoadData without awaiting it, so children load concurrently and
            // their failures are not observed here.
            networkManagementRootTreeItemViewModel.Children.Clear();
            networkManagementRootTreeItemViewModel.Children.Refresh();
            await networkManagementRootTreeItemViewModel.LoadData();
            networkManagementRootTreeItemViewModel.Children.ForEach(x => x.LoadData().Forget());
        }
    }
}
