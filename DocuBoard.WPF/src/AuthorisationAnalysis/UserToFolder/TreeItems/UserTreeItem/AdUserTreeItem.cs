/*
 * Tree item for an Active Directory user, shown as name plus account name once Initialize supplies
 * the DTO. It keeps two per-device maps of shares: in AllowedShareTreeItems the first list added
 * for a device wins, while in AllowedShareTreeItemsFromParents later lists for the same device are
 * merged without duplicates. Before Initialize, Sid is null, Name is a localized error text and
 * DisplayText is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem
{
    public class AdUserTreeItem : TreeItemViewModel, IHaveCalculatedShareTreeItems, IHaveSid
    {
        public AdUserTreeItem(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            this.AllowedShareTreeItems = new Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>>();
            this.AllowedShareTreeItemsFromParents =
                new Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>>();
            this.Image = new BitmapImage(Resources.ResourceLinks.Customer);
        }

        public AssetManagementADUserDTO AdUser { get; private set; }

        public override string DisplayText
        {
            get
            {
                if (this.AdUser != null)
                {
                    // Example: Name "Sales Admin" and account "sadmin" give "Sales Admin
                    // (sadmin)".
                    return this.AdUser.Name + $" ({this.AdUser.Samaccountname})";
                }

                return "";
            }
        }

        public string Name => this.AdUser != null ? this.AdUser.Name : LocalizedStrings.MonApplicationCheckEditView_Fehler;

        public string Sid => AdUser?.Objectsid;

        public void Initialize(AssetManagementADUserDTO adUser)
        {
            this.AdUser = adUser;

            // Only DisplayText is notified; Name and Sid change here too but raise no notification
            // of their own.
            this.NotifyOfPropertyChange(() => this.DisplayText);
        }

        public Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItems { get; }

        public Dictionary<DeviceTreeItem.DeviceTreeItem, List<ShareTreeItem.ShareTreeItem>> AllowedShareTreeItemsFromParents { get; }

        public void AddAllowedShareTreeItems(DeviceTreeItem.DeviceTreeItem device, List<ShareTreeItem.ShareTreeItem> shareTreeItems)
        {
            var found = this.AllowedShareTreeItems.TryGetValue(device, out var result);
            // A repeat call for a device already present is ignored, so the earlier list stays and
            // the new one is dropped.
            if (!found)
            {
                // A null list is stored as an empty list, so entries added through this method are
                // never null.
                result = shareTreeItems ?? new List<ShareTreeItem.ShareTreeItem>();
                this.AllowedShareTreeItems.Add(device, result);
            }
        }

        public void AddAllowedShareTreeItemsFromParents(DeviceTreeItem.DeviceTreeItem device, List<ShareTreeItem.ShareTreeItem> shareTreeItems)
        {
            var found = this.AllowedShareTreeItemsFromParents.TryGetValue(device, out var result);
            if (!found)
            {
                result = shareTreeItems ?? new List<ShareTreeItem.ShareTreeItem>();
                this.AllowedShareTreeItemsFromParents.Add(device, result);
            }
            else
            {
                // Builds a new list from the stored and new items, using ShareTreeItem's default
                // equality: stored [A, B] plus new [B, C] gives [A, B, C].
                this.AllowedShareTreeItemsFromParents[device] = result
                    .Concat(shareTreeItems ?? Enumerable.Empty<ShareTreeItem.ShareTreeItem>()).Distinct().ToList();
            }
        }
    }
}
