/*
 * Drives the user-to-folder screen. Initialize receives devices, AD users and groups, and
 * subscribes to each device's property changes. Selecting a user or group makes every device
 * filter its shares for it and rebuilds FilteredDeviceTreeItems from devices whose result is
 * access or still calculating. Selecting a share node sets SelectedShareItem, and a change to
 * either selection has that share compute its permission path for the selected user or group.
 * Initialize must run before any user or group is selected, since filtering walks DeviceTreeItems.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder
{
    public class UserToFolderViewModel : Screen
    {
        private readonly IEventAggregator _eventAggregator;

        private List<AdGroupTreeItem> _adGroupTreeItems;
        private List<AdUserTreeItem> _adUserTreeItems;
        private int _customerI3D;
        private List<DeviceTreeItem> _deviceTreeItems;

        private bool _isFilteringDevices;

        private TreeItemViewModel _selectedDeviceShareItem;

        private ShareTreeItem _selectedShareItem;
        private IHaveCalculatedShareTreeItems _selectedUserGroupTreeItem;


        public UserToFolderViewModel(IEventAggregator eventAggregator)
        {
            this._eventAggregator = eventAggregator;
        }

        public List<AdGroupTreeItem> AdGroupTreeItems
        {
            get => this._adGroupTreeItems;
            set
            {
                this._adGroupTreeItems = value;
                this.NotifyOfPropertyChange(() => this.AdGroupTreeItems);
            }
        }

        public List<AdUserTreeItem> AdUserTreeItems
        {
            get => this._adUserTreeItems;
            set
            {
                this._adUserTreeItems = value;
                this.NotifyOfPropertyChange(() => this.AdUserTreeItems);
            }
        }

        public IHaveCalculatedShareTreeItems SelectedUserGroupTreeItem
        {
            get => this._selectedUserGroupTreeItem;
            set
            {
                // Reference comparison: reselecting the same item skips refiltering, notification
                // and the permission path refresh.
                if (this._selectedUserGroupTreeItem == value)
                {
                    return;
                }

                this._selectedUserGroupTreeItem = value;

                // Filtering runs before the change notification, so listeners of
                // SelectedUserGroupTreeItem already see FilteredDeviceTreeItems rebuilt for the
                // new selection.
                this.FilterDevices();

                this.NotifyOfPropertyChange(() => this.SelectedUserGroupTreeItem);

                // Recomputes the path for the current share with the new user or group; nothing
                // happens while no share is selected.
                this.RefreshPermissionWay();
            }
        }

        public List<DeviceTreeItem> DeviceTreeItems
        {
            get => this._deviceTreeItems;
            set
            {
                this._deviceTreeItems = value;
                this.NotifyOfPropertyChange(() => this.DeviceTreeItems);
            }
        }

        public TreeItemViewModel SelectedDeviceShareItem
        {
            get => this._selectedDeviceShareItem;
            set
            {
                if (value == this._selectedDeviceShareItem)
                {
                    return;
                }

                this._selectedDeviceShareItem = value;

                // Only share nodes count as a selected share; picking any other node clears
                // SelectedShareItem, so the permission path stops updating until a share is chosen
                // again.
                if (this._selectedDeviceShareItem is ShareTreeItem shareTreeItem)
                {
                    this.SelectedShareItem = (ShareTreeItem) this._selectedDeviceShareItem;
                }
                else
                {
                    this.SelectedShareItem = null;
                }
            }
        }

        public ShareTreeItem SelectedShareItem
        {
            get => this._selectedShareItem;
            private set
            {
                if (value == this._selectedShareItem)
                {
                    return;
                }

                this._selectedShareItem = value;

                // Runs before its own notification, so the share already holds the path for the
                // current user or group when bindings react.
                this.RefreshPermissionWay();

                this.NotifyOfPropertyChange(() => this.SelectedShareItem);
            }
        }

        public bool IsFilteringDevices
        {
            get => this._isFilteringDevices;
            set
            {
                this._isFilteringDevices = value;

                this.NotifyOfPropertyChange(() => this.IsFilteringDevices);
            }
        }

        /// <summary>
        /// Assigned only in RefreshFilteredDevices; null until a user or group is selected or a
        /// device reports a FilterResult change.
        /// </summary>
        public List<DeviceTreeItem> FilteredDeviceTreeItems { get; private set; }

        private void RefreshPermissionWay()
        {
            if (this._selectedShareItem == null)
            {
                return;
            }

            // Any other selection, including null, leaves the share untouched; each branch passes
            // the item typed as user or as group.
            if (this.SelectedUserGroupTreeItem is AdUserTreeItem user)
            {
                this._selectedShareItem.SetPermissionWay(this.SelectedUserGroupTreeItem as AdUserTreeItem);
            }
            else if (this.SelectedUserGroupTreeItem is AdGroupTreeItem groupTreeItem)
            {
                this._selectedShareItem.SetPermissionWay(this.SelectedUserGroupTreeItem as AdGroupTreeItem);
            }
        }

        private void FilterDevices()
        {
            // Set around the loop so bindings can show filtering in progress; it returns to false
            // as soon as every device's FilterShares call has returned.
            this.IsFilteringDevices = true;

            this.DeviceTreeItems.ForEach(x => { x.FilterShares(this.SelectedUserGroupTreeItem); });

            this.IsFilteringDevices = false;

            // The filtered list is rebuilt once here even if no device raised a FilterResult
            // change during the loop.
            this.RefreshFilteredDevices();
        }

        private void InitializeCommands()
        {
        }

        internal void Initialize(int customerI3D, List<DeviceTreeItem> deviceTreeItems, List<AdUserTreeItem> adUserTreeItems,
            List<AdGroupTreeItem> adGroupTreeItems, List<LocalGroupTreeItem> localGroupTreeItems)
        {
            this._customerI3D = customerI3D;
            this.DeviceTreeItems = deviceTreeItems;
            this.AdUserTreeItems = adUserTreeItems;
            this.AdGroupTreeItems = adGroupTreeItems;

            // A FilterResult change on any device rebuilds the filtered list, so a device whose
            // result moves later, for example from IsCalculating to HasAccess, enters or leaves
            // the list without a new selection.
            DeviceTreeItems.ForEach(x => { x.PropertyChanged += DeviceTreeItemOnPropertyChanged; });

            this.InitializeCommands();
        }

        private void DeviceTreeItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Other device property changes are ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(DeviceTreeItem.FilterResult))
            {
                this.RefreshFilteredDevices();
            }
        }

        private void RefreshFilteredDevices()
        {
            // Example: devices with HasAccess, IsCalculating and any other result yield a list of
            // the first two, so devices still calculating stay visible until their result settles.
            this.FilteredDeviceTreeItems = this.DeviceTreeItems.Where(x => x.FilterResult == ShareFilterResult.HasAccess || x.FilterResult == ShareFilterResult.IsCalculating)
                .ToList();

            // The private setter raises no notification, so this call is what makes the view pick
            // up the new list.
            this.NotifyOfPropertyChange(() => this.FilteredDeviceTreeItems);
        }
    }
}
