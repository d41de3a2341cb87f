/*
 * Wraps one driver category record for the tree and shows its name as the display text. The record
 * is not passed to the constructor; Initialize stores it afterwards.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ
{
    public class CategoryTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementDriverDepotDriverCategoryDTO _category;

        public CategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {

        }

        /// <summary>
        /// Returns null until Initialize has run, or when the stored category is null.
        /// </summary>
        public override string DisplayText => _category?.Name;

        public AssetManagementDriverDepotDriverCategoryDTO Category => _category;

        public void Initialize(AssetManagementDriverDepotDriverCategoryDTO category)
        {
            _category = category;
        }
    }
}
