/*
 * Represents a category node in the server rack tree, with a folder icon and the category's name
 * as its label. Initialize sets the wrapped DTO, and renaming writes straight into that DTO.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServerRack.EditView.Tree
{
    public class ServerRackCategoryTreeItemViewModel : TreeItemViewModel
    {
        private ServerRackTreeCategoryDTO _category;

        public ServerRackTreeCategoryDTO Category
        {
            get { return _category; }
            set
            {
                // Assigning the same instance raises no notification. A new instance notifies only
                // Category, not CategoryName or DisplayText.
                if (Equals(value, _category)) return;
                _category = value;
                NotifyOfPropertyChange(() => Category);
            }
        }

        public string CategoryName
        {
            // Reads through to the DTO, so Initialize must run first; if Category is null, this
            // throws.
            get => Category.Name;
            set
            {
                Category.Name = value;
                NotifyOfPropertyChange(() => CategoryName);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText => CategoryName;

        public ServerRackCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Folder16);
        }

        public void Initialize(ServerRackTreeCategoryDTO category)
        {
            Category = category;
        }
    }
}
