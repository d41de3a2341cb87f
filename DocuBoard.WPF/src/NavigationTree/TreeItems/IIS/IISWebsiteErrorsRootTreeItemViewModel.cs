/*
 * Loads the error records of the enclosing website, shows each as a child node and serves them as
 * grid rows. LoadData asks the IIS server service for the website's errors and wraps every record
 * in a leaf node. Data turns the children back into those same records, and DetailsRequested maps
 * a clicked row back to its node by object identity.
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
    public class IISWebsiteErrorsRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteErrorsRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        public override string DisplayText => LocalizedStrings.MonApplicationCheckEditView_Fehler;

        public override async Task LoadData()
        {
            // Walks up to the website node; if this node is not placed under one, parent is null
            // and the next line throws.
            var parent = this.GetParent<IISWebsiteTreeItemViewModel>();

            var errors = (await _assetManagementServerService.GetAllAssetManagementIisWebsiteErrorByIisWebsiteId(parent.Website.I3D)).Data;

            // A null Data payload leaves the node with no children; an empty list does the same
            // because the loop never runs.
            if (errors == null)
            {
                return;
            }

            foreach (var error in errors)
            {
                var viewModel = IoC.Get<IISWebsiteErrorTreeItemViewModel>();
                viewModel.Initilize(error);
                Children.Add(viewModel);
            }
        }

        /// <summary>
        /// Built anew on every read from the current children, so it stays in step with what
        /// LoadData added, in child order.
        /// </summary>
        public override IList<object> Data => Children.OfType<IISWebsiteErrorTreeItemViewModel>().Select(f => f.Error).ToList<object>();

        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
            new DisplayColumn(T._ZnY(-46256), T._ZnY(-46256)),
            new DisplayColumn(beltetra.iid.CZO(), beltetra.iid.CZO()),
            new DisplayColumn(beltetra.iid.CZo(), beltetra.iid.CZo()),
            new DisplayColumn(beltetra.iid.CZP(), beltetra.iid.CZP()),
            new DisplayColumn(beltetra.iid.CZp(), beltetra.iid.CZp())
        };

        public override void DetailsRequested(object data)
        {
            // data is typed object, so == compares references: only the exact DTO instances handed
            // out by Data match, not equal copies. No match leaves the selection unchanged.
            var child = Children.OfType<IISWebsiteErrorTreeItemViewModel>().FirstOrDefault(f => f.Error == data);

            if (child != null)
            {
                child.IsSelected = true;
            }
        }
    }
}
