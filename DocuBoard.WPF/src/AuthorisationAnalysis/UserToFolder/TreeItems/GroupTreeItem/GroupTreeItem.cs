/*
 * Base for group nodes that model group nesting: each group knows its members (ChildGroups,
 * ChildUsers) and the group that last added it as a member. Two recursive walks over the members
 * collect, for every group or user reachable below, the chains of tree items (permission ways)
 * through which this group's rights reach them. Share grants flow the same direction:
 * AddAllowedShareTreeItems records a device's shares on this group and pushes them into every
 * member group and user through AddAllowedShareTreeItemsFromParents. The walks skip a member that
 * is also this group's ParentGroup, so two groups that contain each other do not recurse back and
 * forth.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem
{
    using PermissionWay = global::DocuBoard.WPF.Views.AuthorisationAnalysis.PermissionWay;
    public abstract class GroupTreeItem : TreeItemViewModel, IHaveCalculatedShareTreeItems
    {
        public GroupTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            ChildGroups = new ObservableCollection<GroupTreeItem>();
            // The handler is subscribed before anything is added, so every group later put into
            // ChildGroups gets its ParentGroup set. Only added items are handled, so a removed
            // group keeps its old ParentGroup.
            ChildGroups.CollectionChanged += ChildGroupsOnCollectionChanged;
            ChildUsers = new List<AdUserTreeItem>();
            AllowedShareTreeItems = new Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>>();
            AllowedShareTreeItemsFromParents = new Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>>();
        }

        private void ChildGroupsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (GroupTreeItem i in notifyCollectionChangedEventArgs.NewItems)
                {
                    i.ParentGroup = this;
                }
            }
        }

        public GroupTreeItem ParentGroup { get; private set; }

        public ObservableCollection<GroupTreeItem> ChildGroups { get; private set; }

        public List<AdUserTreeItem> ChildUsers { get; private set; }

        /// <summary>
        /// Returns a map from this group and every group reachable through ChildGroups to the ways
        /// leading there. Trace: A contains B, and B contains C. C yields C:[C]; B adds B:[B] and
        /// appends itself, giving C:[C,B]; A then gives A:[A], B:[B,A], C:[C,B,A]. A group
        /// reachable through two members gets one way per route.
        /// </summary>
        public Dictionary<GroupTreeItem, List<PermissionWay>> GetAllGroupPermissionWays()
        {
            Dictionary<GroupTreeItem, List<PermissionWay>> permissionWays = new Dictionary<GroupTreeItem, List<PermissionWay>>();

            PermissionWay pw = new PermissionWay();
            pw.PermissonWayTreeItems.Add(this);
            permissionWays.Add(this, new List<PermissionWay> {pw});
            foreach (GroupTreeItem child in ChildGroups)
            {
                // Skipping the parent stops A→B→A recursion when two groups contain each other.
                if (child == ParentGroup) continue;

                Dictionary<GroupTreeItem, List<PermissionWay>> childrenPermissionWays = child.GetAllGroupPermissionWays();
                foreach (KeyValuePair<GroupTreeItem, List<PermissionWay>> groupPair in childrenPermissionWays)
                {
                    List<PermissionWay> list = null;
                    bool existing = permissionWays.TryGetValue(groupPair.Key, out list);
                    if (!existing)
                    {
                        list = new List<PermissionWay>();
                        permissionWays.Add(groupPair.Key, list);
                    }
                    // The child's PermissionWay objects are extended in place and then shared into
                    // this map rather than copied.
                    groupPair.Value.ForEach(x=>x.PermissonWayTreeItems.Add(this));
                    list.AddRange(groupPair.Value);
                }
            }

            return permissionWays;
        }

        /// <summary>
        /// Same walk for users: each direct member user starts a way [user, this group], and ways
        /// from member groups get this group appended. A user in B, where B sits inside A, ends
        /// with [user, B, A].
        /// </summary>
        public Dictionary<AdUserTreeItem, List<PermissionWay>> GetAllUserPermissionWays()
        {
            Dictionary<AdUserTreeItem, List<PermissionWay>> permissionWays = GetAllUserPermissionWays(ChildUsers);

            foreach (GroupTreeItem child in ChildGroups)
            {
                if (child == ParentGroup) continue;

                Dictionary<AdUserTreeItem, List<PermissionWay>> childrenPermissionWays = child.GetAllUserPermissionWays();
                foreach (KeyValuePair<AdUserTreeItem, List<PermissionWay>> userPair in childrenPermissionWays)
                {
                    foreach (PermissionWay permissionWay in userPair.Value)
                    {
                        permissionWay.PermissonWayTreeItems.Add(this);
                    }

                    List<PermissionWay> list = null;
                    bool existing = permissionWays.TryGetValue(userPair.Key, out list);
                    if (existing)
                    {
                        list.AddRange(userPair.Value);
                    }
                    else
                    {
                        // For a user not yet present, the child's list instance itself becomes the
                        // value here.
                        list = userPair.Value;
                        permissionWays.Add(userPair.Key, list);
                    }
                }
            }

            return permissionWays;
        }

        /// <summary>
        /// A user listed twice in childUsers gets two separate ways; an empty list yields an empty
        /// map.
        /// </summary>
        private Dictionary<AdUserTreeItem, List<PermissionWay>> GetAllUserPermissionWays(List<AdUserTreeItem> childUsers)
        {
            var permissionWays = new Dictionary<AdUserTreeItem, List<PermissionWay>>();

            foreach (AdUserTreeItem childUser in childUsers)
            {
                List<PermissionWay> userPermissionWays = null;
                bool existing = permissionWays.TryGetValue(childUser, out userPermissionWays);
                if (!existing)
                {
                    userPermissionWays = new List<PermissionWay>();
                    permissionWays.Add(childUser, userPermissionWays);
                }
                var pw = new PermissionWay();
                userPermissionWays.Add(pw);
                pw.PermissonWayTreeItems.Add(childUser);
                pw.PermissonWayTreeItems.Add(this);
            }

            return permissionWays;
        }

        /// <summary>
        /// Shares granted directly to this group, keyed by device. The FromParents map holds shares
        /// pushed down from groups whose ChildGroups contain this one.
        /// </summary>
        public Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItems { get; }
        public Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItemsFromParents { get; }

        /// <summary>
        /// Only the first call for a device stores its list. A later call for the same device
        /// leaves the stored list unchanged but still passes the new list to all member groups and
        /// users.
        /// </summary>
        public void AddAllowedShareTreeItems(DeviceTreeItem.DeviceTreeItem device, List<ShareTreeItem.ShareTreeItem> shareTreeItems)
        {
            List<ShareTreeItem.ShareTreeItem> currentShareTreeItems = null;

            bool deviceExists = AllowedShareTreeItems.TryGetValue(device, out currentShareTreeItems);
            if (!deviceExists)
            {
                // A null list is stored as an empty list here. Children still receive the null.
                currentShareTreeItems = shareTreeItems ?? new List<ShareTreeItem.ShareTreeItem>();
                AllowedShareTreeItems.Add(device, currentShareTreeItems);
            }

            foreach (GroupTreeItem groupTreeItem in ChildGroups)
            {
                if (groupTreeItem != ParentGroup)
                {
                    groupTreeItem.AddAllowedShareTreeItemsFromParents(device, shareTreeItems);
                }
            }

            foreach (AdUserTreeItem user in ChildUsers)
            {
                user.AddAllowedShareTreeItemsFromParents(device, shareTreeItems);
            }
        }

        /// <summary>
        /// Merges inherited shares per device and forwards the caller's original list, not the
        /// merged one, further down. Example: stored [S1,S2] plus incoming [S2,S3] becomes a new
        /// list [S1,S2,S3]; a null incoming list merges as empty.
        /// </summary>
        public void AddAllowedShareTreeItemsFromParents(DeviceTreeItem.DeviceTreeItem device, List<ShareTreeItem.ShareTreeItem> shareTreeItems)
        {
            List<ShareTreeItem.ShareTreeItem> currentShareTreeItems = null;
            bool deviceExists = AllowedShareTreeItemsFromParents.TryGetValue(device, out currentShareTreeItems);
            if (!deviceExists)
            {
                // The caller's list instance is stored as it is; a later merge for the same
                // device builds a new distinct list instead of changing it.
                currentShareTreeItems = shareTreeItems ?? new List<ShareTreeItem.ShareTreeItem>();
                AllowedShareTreeItemsFromParents.Add(device, currentShareTreeItems);
            }
            else
            {
                AllowedShareTreeItemsFromParents[device] = currentShareTreeItems
                    .Concat(shareTreeItems ?? new List<ShareTreeItem.ShareTreeItem>()).Distinct().ToList();
            }

            foreach (AdUserTreeItem user in ChildUsers)
            {
                user.AddAllowedShareTreeItemsFromParents(device, shareTreeItems);
            }

            foreach (GroupTreeItem groupTreeItem in ChildGroups)
            {
                if (groupTreeItem != ParentGroup)
                {
                    groupTreeItem.AddAllowedShareTreeItemsFromParents(device, shareTreeItems);
                }
            }
        }
    }
}
