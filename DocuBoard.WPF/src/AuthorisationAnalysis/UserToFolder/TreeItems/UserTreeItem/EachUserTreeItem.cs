/*
 * Tree item for the "everyone" entry under a share, with a fixed localized display text and the
 * folder permission and parent share set by Initialize. Sid comes from the folder permission, so
 * reading Sid before Initialize throws a NullReferenceException.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem
{
    public class EachUserTreeItem : TreeItemViewModel, IHaveSid
    {
        public EachUserTreeItem(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(Resources.ResourceLinks.Customer);
        }

        public override string DisplayText => LocalizedStrings.EachUserTreeItem_Jeder;

        public FolderPermission FolderPermission { get; private set; }

        public ShareTreeItem.ShareTreeItem ParentShareTreeItem { get; private set; }

        public void Initialize(FolderPermission permission, ShareTreeItem.ShareTreeItem parentShareTreeItem)
        {
            FolderPermission = permission;
            ParentShareTreeItem = parentShareTreeItem;
        }

        public string Sid => this.FolderPermission.AccountSid;
    }
}
