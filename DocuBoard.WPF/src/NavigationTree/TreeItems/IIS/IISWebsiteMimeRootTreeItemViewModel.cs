/*
 * Fills the MIME-type branch of a website's configuration and serves the mappings as grid rows.
 * LoadData finds the enclosing website node, fetches the mappings by the server I3D stored on that
 * website, and wraps each in a MIME leaf. Data turns the leaves back into their records, and
 * DetailsRequested selects the leaf holding a given record.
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
    /// <summary>
    /// Lists the MIME mappings of the site's server, under whose I3D the inventory saves them.
    /// </summary>
    public class IISWebsiteMimeRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteMimeRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        public override string DisplayText => T._ZnK(-30683);

        /// <summary>
        /// Returns the leaves' own DTO references in child order, which the reference match in
        /// DetailsRequested depends on.
        /// </summary>
        public override IList<object> Data => Children.OfType<IISWebsiteMimeTreeItemViewModel>().Select(f => f.Type).ToList<object>();

        /// <summary>
        /// The second column is given a fixed width of 200; the MIME leaf repeats this exact
        /// layout.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[]
        {
           new DisplayColumn(T._ZnH(-11437), T._ZnH(-11437)),
           new DisplayColumn(T._ZnI(-10943), T._ZnI(-10943), width: 200)
        };

        public override async Task LoadData()
        {
            var parent = this.GetParent<IISWebsiteTreeItemViewModel>();

            // Keyed by IISServerI3D, not the website's I3D, so two websites on the same server
            // load identical lists. The variable named filters holds MIME mappings here.
            var filters = (await _assetManagementServerService.GetAllAssetManagementIisMimeMapSettingByIisServerI3D(parent.Website.IISServerI3D)).Data;

            // Null Data means no children are added.
            if (filters == null)
            {
                return;
            }

            foreach (var filter in filters)
            {
                var viewModel = IoC.Get<IISWebsiteMimeTreeItemViewModel>();
                viewModel.Initilize(filter);
                Children.Add(viewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Object-typed comparison, so only the exact instance from Data selects a leaf.
            var child = Children.OfType<IISWebsiteMimeTreeItemViewModel>().FirstOrDefault(f => f.Type == data);

            if (child != null)
            {
                child.IsSelected = true;
            }
        }
    }
}
