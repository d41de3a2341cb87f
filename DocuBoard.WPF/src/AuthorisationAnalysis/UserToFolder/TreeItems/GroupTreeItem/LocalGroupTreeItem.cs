/*
 * Tree node for a local group. Display text, SID and the change notification all come from the DTO
 * passed to Initialize, while nesting and share propagation are inherited from GroupTreeItem.
 */
using System.Linq.Expressions;
using System.Security.Principal;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem
{
    public class LocalGroupTreeItem : GroupTreeItem, IHaveSid
    {
        public LocalGroupTreeItem(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.UserGroup);
        }

        public override string DisplayText => LocalGroup?.Name;

        public AssetManagementLocalGroupDTO LocalGroup
        {
            get => _localGroup;
            // The setter raises a notification for LocalGroup only; DisplayText and Sid are
            // computed from it on each read.
            private set
            {
                _localGroup = value;
                NotifyOfPropertyChange(() => LocalGroup);
            }
        }

        private AssetManagementLocalGroupDTO _localGroup;

        public void Initialize(AssetManagementLocalGroupDTO localGroup)
        {
            LocalGroup = localGroup;
        }

        public string Sid => LocalGroup?.Sid;
    }
}
