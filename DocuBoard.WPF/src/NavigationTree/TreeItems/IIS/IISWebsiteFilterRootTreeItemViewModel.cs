/*
 * Lists the web filters configured for the enclosing website. LoadData fetches them from the IIS
 * server service by the website's I3D and adds one filter leaf per record. Data exposes the
 * leaves' records as grid rows with the five columns below, and DetailsRequested selects the leaf
 * whose record is the row passed in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteFilterRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteFilterRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }   

        public override string DisplayText => LocalizedStrings.CheckResultsDashboardView_Filter;

        /// <summary>
        /// Rows are the very DTO objects the leaves hold, which DetailsRequested relies on when it
        /// matches a row back to its leaf.
        /// </summary>
        public override IList<object> Data => Children.OfType<IISWebsiteFilterTreeItemViewModel>().Select(f => f.Filter).ToList<object>();

        /// <summary>
        /// The filter leaf shows these same five columns after two more of its own.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._ZnO(-49489), T._ZnO(-49489)),
            new DisplayColumn(T._ZnM(-31026), T._ZnM(-31026)),
            new DisplayColumn(T._ZnN(-11454), T._ZnN(-11454)),
            new DisplayColumn(T._DaJ(-20420), T._DaJ(-20420)),
            new DisplayColumn(T._ZnL(-46993), T._ZnL(-46993)),
        };
        
        public override async Task LoadData()
        {
            // Requires an IISWebsiteTreeItemViewModel ancestor; the filter query is keyed by that
            // website's I3D.
            var parent = this.GetParent<IISWebsiteTreeItemViewModel>();

            var filters = (await _assetManagementServerService.GetAllAssetManagementIisWebsiteFilterByIisWebsiteId(parent.Website.I3D)).Data;

            if (filters == null)
            {
                return;
            }

            // One leaf per returned record, added in the order the service returns them.
            foreach (var filter in filters)
            {
                var viewModel = IoC.Get<IISWebsiteFilterTreeItemViewModel>();
                viewModel.Initilize(filter);
                Children.Add(viewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Reference match through object: a row equal in value but not the same instance finds
            // no leaf.
            var child = Children.OfType<IISWebsiteFilterTreeItemViewModel>().FirstOrDefault(f => f.Filter == data);

            if (child != null)
            {
                // Moves the tree selection to the matching leaf; an unmatched row does nothing.
                child.IsSelected = true;
            }
        }
    }
}
