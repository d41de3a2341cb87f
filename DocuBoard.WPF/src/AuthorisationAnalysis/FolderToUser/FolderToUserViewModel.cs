/*
 * Holds the trees for a folder-to-user permission view and the current selections in them;
 * Initialize supplies the device, AD user and AD group items. Choosing a device-tree item records
 * it and exposes it as SelectedShareItem only when it is a share; any other item clears that.
 * Choosing a user or group item asks the selected share to compute the permission way for it
 * through SetPermissionWay. Order matters: selecting a share alone does not recompute anything, so
 * the way is refreshed only when a user or group is picked while a share is selected.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.FolderToUser
{
    public class FolderToUserViewModel : Screen
    {
        private int _customerI3D;

        private TreeItemViewModel _selectedDeviceShareItem;
        private ShareTreeItem _selectedShareItem;
        private IHaveCalculatedShareTreeItems _selectedUserGroupTreeItem;
        private List<UserToFolder.TreeItems.DeviceTreeItem.DeviceTreeItem> _deviceTreeItems;

        /// <summary>
        /// Unlike DeviceTreeItems, assignments to this and AdUserTreeItems raise no property-change
        /// notification.
        /// </summary>
        public List<AdGroupTreeItem> AdGroupTreeItems { get; private set; }

        public List<AdUserTreeItem> AdUserTreeItems { get; private set; }

        public List<UserToFolder.TreeItems.DeviceTreeItem.DeviceTreeItem> DeviceTreeItems
        {
            get => _deviceTreeItems;
            private set
            {
                _deviceTreeItems = value;
                NotifyOfPropertyChange(() => DeviceTreeItems);
            }
        }

        public TreeItemViewModel SelectedDeviceShareItem
        {
            get => _selectedDeviceShareItem;
            set
            {
                // Re-selecting the same item returns early, and the setter never raises a
                // notification for SelectedDeviceShareItem itself.
                if (value == _selectedDeviceShareItem) { return; }

                _selectedDeviceShareItem = value;
                // Device and other non-share nodes set SelectedShareItem to null, so a later user
                // or group selection updates nothing.
                if (_selectedDeviceShareItem is ShareTreeItem)
                {
                    SelectedShareItem = (ShareTreeItem)_selectedDeviceShareItem;
                }
                else
                {
                    SelectedShareItem = null;
                }

            }
        }

        public ShareTreeItem SelectedShareItem
        {
            get => _selectedShareItem;
            private set
            {
                _selectedShareItem = value;
                NotifyOfPropertyChange(() => SelectedShareItem);
            }
        }

        public IHaveCalculatedShareTreeItems SelectedUserGroupTreeItem
        {
            get => _selectedUserGroupTreeItem;
            set
            {
                // Stored before RefreshPermissionWay runs because that method reads the property
                // back.
                _selectedUserGroupTreeItem = value;
                RefreshPermissionWay();
                NotifyOfPropertyChange(() => SelectedUserGroupTreeItem);
            }
        }
        private void RefreshPermissionWay()
        {
            // With no share selected there is nothing to update, but the user or group selection
            // above is still kept.
            if (SelectedShareItem == null) { return; }

            // Each branch casts to the concrete type before the call, so any other implementation,
            // or null, leaves the share untouched.
            if (SelectedUserGroupTreeItem is AdUserTreeItem)
            {
                SelectedShareItem.SetPermissionWay(SelectedUserGroupTreeItem as AdUserTreeItem);
            }
            else if (SelectedUserGroupTreeItem is AdGroupTreeItem)
            {
                SelectedShareItem.SetPermissionWay(SelectedUserGroupTreeItem as AdGroupTreeItem);
            }
        }

        /// <summary>
        /// Replaces the trees without touching existing selections. Only the DeviceTreeItems
        /// assignment notifies bindings.
        /// </summary>
        internal void Initialize(
            int customerI3D,
            List<UserToFolder.TreeItems.DeviceTreeItem.DeviceTreeItem> deviceTreeItems,
            List<AdUserTreeItem> adUserTreeItems,
            List<AdGroupTreeItem> adGroupTreeItems,
            List<LocalGroupTreeItem> localGroupTreeItems)
        {
            _customerI3D = customerI3D;
            DeviceTreeItems = deviceTreeItems;
            AdUserTreeItems = adUserTreeItems;
            AdGroupTreeItems = adGroupTreeItems;
        }
    }
}
