/*
 * Loads the server bindings of the enclosing website and lists each as a protocol leaf. LoadData
 * looks up the website node, requests the bindings for its I3D from the IIS server service and
 * adds one leaf per binding. Data hands the grid those same binding objects under four columns,
 * and DetailsRequested selects the leaf whose binding is the clicked row.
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
    public class IISWebsiteProtocolRootTreeItemsViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteProtocolRootTreeItemsViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        public override string DisplayText => LocalizedStrings.IISWebsiteProtocolRootTreeItemsViewModel_Protokolle;

        /// <summary>
        /// Projects from the children each time it is read, so rows appear only after LoadData has
        /// added leaves and follow their order.
        /// </summary>
        public override IList<object> Data => Children.OfType<IISWebsiteProtocolTreeItemViewModel>().Select(f => f.Protocol).ToList<object>();

        /// <summary>
        /// Matches the protocol leaf's columns one for one, keeping the grid layout steady between
        /// the list and a single binding.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._GiF(14184), T._GiF(14184)),
            new DisplayColumn(T._ZbE(-28008), T._ZbE(-28008)),
            new DisplayColumn(T._Gie(-29408), T._Gie(-29408)),
            new DisplayColumn(T._ZnJ(-31247), T._ZnJ(-31247)),
        };

        public override async Task LoadData()
        {
            // Requires a website ancestor; without one, parent is null and reading Website throws.
            var parent = this.GetParent<IISWebsiteTreeItemViewModel>();

            // The variable is named filters but holds server bindings, queried by the website's
            // I3D.
            var filters = (await _assetManagementServerService.GetAllAssetManagementIisWebsiteServerBindingByIisWebsiteId(parent.Website.I3D)).Data;

            // Null Data ends loading with the node left empty.
            if (filters == null)
            {
                return;
            }

            foreach (var filter in filters)
            {
                var viewModel = IoC.Get<IISWebsiteProtocolTreeItemViewModel>();
                viewModel.Initilize(filter);
                Children.Add(viewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Reference comparison through object: equal-valued but distinct binding objects do
            // not match, and no match changes nothing.
            var child = Children.OfType<IISWebsiteProtocolTreeItemViewModel>().FirstOrDefault(f => f.Protocol == data);

            if (child != null)
            {
                child.IsSelected = true;
            }
        }
    }
}
