/*
 * Tree node for an Active Directory group in the user-to-folder tree. It takes its display text
 * and SID from the group DTO handed to Initialize, and it finds its enclosing share node by
 * walking up the tree.
 */
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.ShareTreeItem;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem
{
    public class AdGroupTreeItem : GroupTreeItem, IHaveShareItem, IHaveSid
    {
        private ShareTreeItem.ShareTreeItem _shareTreeItem;

        public AdGroupTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.UserGroup);
        }

        public AssetManagementADGroupDTO AdGroup { get; private set; }

        public override string DisplayText => AdGroup?.GroupName;

        /// <summary>
        /// The first non-null result of the parent lookup is cached. While no share ancestor is
        /// found, each read repeats the lookup.
        /// </summary>
        public ShareTreeItem.ShareTreeItem ShareTreeItem => _shareTreeItem ?? (_shareTreeItem = this.GetParent<ShareTreeItem.ShareTreeItem>());

        public string Sid => AdGroup?.Objectsid;

        public void Initialize(AssetManagementADGroupDTO adGroup)
        {
            AdGroup = adGroup;
            NotifyOfPropertyChange(() => DisplayText);
        }
    }
}
