/*
 * View model for one share node: Initialize stores the share DTO and its permissions, and
 * assigning the share also derives a device name for display. Users and groups allowed on the
 * share are accumulated through AddUser and AddGroups, each with the permission ways that grant
 * access. The maps they merge have the same shape as those returned by GroupTreeItem's
 * permission-way walks. SetPermissionWay then picks one user's or group's ways into
 * FilteredPermissionWays for the view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem
{
    using PermissionWay = global::DocuBoard.WPF.Views.AuthorisationAnalysis.PermissionWay;
    public class ShareTreeItem : TreeItemViewModel
    {
        public ShareTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            AllowedAdUsers = new Dictionary<AdUserTreeItem, List<PermissionWay>>();
            AllowedGroups = new Dictionary<GroupTreeItem.GroupTreeItem, List<PermissionWay>>();

            Image = new BitmapImage(ResourceLinks.AuthorisationAnalysis);
        }

        public Dictionary<AdUserTreeItem, List<PermissionWay>> AllowedAdUsers { get; private set; }

        /// <summary>
        /// Built anew on each read from the dictionary keys, so changes to the returned list do not
        /// affect AllowedAdUsers.
        /// </summary>
        public List<AdUserTreeItem> AllowedAdUserTreeItems => AllowedAdUsers.Select((KeyValuePair<AdUserTreeItem, List<PermissionWay>> x) => x.Key).ToList();

        public Dictionary<GroupTreeItem.GroupTreeItem, List<PermissionWay>> AllowedGroups { get; private set; }

        /// <summary>
        /// Local groups are filtered out; only AD group entries are returned.
        /// </summary>
        public List<AdGroupTreeItem> AllowedAdGroupTreeItems => AllowedGroups.Select((KeyValuePair<GroupTreeItem.GroupTreeItem, List<PermissionWay>> x) => x.Key).Where(x => x is AdGroupTreeItem).Cast<AdGroupTreeItem>().ToList();

        public override string DisplayText => Share?.FolderPath;

        public string Column2 => DisplayText;

        public AssetManagementFolderInformationShortDTO Share
        {
            get => _share;
            private set
            {
                _share = value;
                NotifyOfPropertyChange(() => Share);
                // The device name comes from the path. For a UNC path like \\srv\share\dir,
                // splitting on backslashes gives "", "", "srv", and so on, so index 2 yields srv.
                // Otherwise the second segment is used, so X\Y gives Y. A blank path falls back to
                // DeviceI3D as text, and a null share falls back to the localized Unknown.
                _deviceName = !string.IsNullOrWhiteSpace(Share?.FolderPath) ?
                    Share.FolderPath.StartsWith(@"\\")
                        ? Share.FolderPath.Split('\\')[2]
                        : Share.FolderPath.Split('\\')[1]
                    : Share?.DeviceI3D.ToString() ?? LocalizedStrings.Unknown;
                NotifyOfPropertyChange(() => DeviceName);
            }
        }

        public List<FolderPermission> Permissions { get; private set; }

        public List<AssetManagementFolderInformationDTO> ShareChildren { get; set; }
        public object Item2 => ShareChildren;

        public string DeviceName => _deviceName;

        private AssetManagementFolderInformationShortDTO _share;
        private string _deviceName;
        private List<PermissionWay> _filteredPermissionWays;

        public void SetPermissionWay(AdUserTreeItem adUser)
        {
            // A user not in AllowedAdUsers leaves permissionWays null, which clears the filtered
            // view.
            AllowedAdUsers.TryGetValue(adUser, out var permissionWays);
            FilteredPermissionWays = permissionWays;
        }

        public void SetPermissionWay(GroupTreeItem.GroupTreeItem adUser)
        {
            AllowedGroups.TryGetValue(adUser, out var permissionWays);
            FilteredPermissionWays = permissionWays;
        }

        public List<PermissionWay> FilteredPermissionWays
        {
            get => _filteredPermissionWays;
            private set
            {
                _filteredPermissionWays = value;

                NotifyOfPropertyChange(()=>FilteredPermissionWays);
            }
        }

        /// <summary>
        /// Setting Share first also recomputes DeviceName. Permissions are copied into a new list,
        /// and null stays null.
        /// </summary>
        public void Initialize(AssetManagementFolderInformationShortDTO share, IList<FolderPermission> permissions)
        {
            Share = share;
            Permissions = permissions != null ? permissions.ToList() : null;
        }

        /// <summary>
        /// For a new user the incoming list instance is stored, so a later merge for the same user
        /// appends into that same list object.
        /// </summary>
        public void AddUser(Dictionary<AdUserTreeItem, List<PermissionWay>> userPermissionWays)
        {
            foreach (KeyValuePair<AdUserTreeItem, List<PermissionWay>> pair in userPermissionWays)
            {
                List<PermissionWay> permissionWays = null;
                bool existingItem = AllowedAdUsers.TryGetValue(pair.Key, out permissionWays);

                if (existingItem)
                {
                    permissionWays.AddRange(pair.Value);
                }
                else
                {
                    AllowedAdUsers.Add(pair.Key, pair.Value);
                }
            }
        }

        /// <summary>
        /// Same merge as AddUser, keyed by group and covering both AD and local groups.
        /// </summary>
        public void AddGroups(Dictionary<GroupTreeItem.GroupTreeItem, List<PermissionWay>> groupPermissionWays)
        {
            foreach (KeyValuePair<GroupTreeItem.GroupTreeItem, List<PermissionWay>> pair in groupPermissionWays)
            {
                List<PermissionWay> permissionWays = null;
                bool existingItem = AllowedGroups.TryGetValue(pair.Key, out permissionWays);

                if (existingItem)
                {
                    permissionWays.AddRange(pair.Value);
                }
                else
                {
                    AllowedGroups.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
