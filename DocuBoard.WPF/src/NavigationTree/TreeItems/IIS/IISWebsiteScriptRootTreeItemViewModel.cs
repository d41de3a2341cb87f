/*
 * Lists the IIS script map entries of one website as child nodes in the navigation tree. LoadData
 * finds the enclosing IISWebsiteTreeItemViewModel and passes its website's I3D to the asset
 * management service. It then adds one initialised child per returned entry. Data and
 * DetailsRequested work only over those children and the DTOs they hold, so both stay empty until
 * LoadData has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteScriptRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Injected service that LoadData queries; it is the only source of script map entries for
        /// this node.
        /// </summary>
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteScriptRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new BitmapImage(ResourceLinks.IIS);
        }
        public override string DisplayText => LocalizedStrings.IISWebsiteScriptRootTreeItemViewModel_Scripte;

        public override IList<object> Data
        {
            // Builds a new list on every read from each script child's DTO, giving one grid row
            // per loaded child; children of any other type are skipped by OfType.
            get { return Children.OfType<IISWebsiteScriptTreeItemViewModel>().Select(f => f.Script).ToList<object>(); }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new[]
                {
                    new DisplayColumn("Name", "Name"),
                    new DisplayColumn("ScriptMapPath", "ScriptMapPath"),
                    new DisplayColumn("ScriptProcessor", "ScriptProcessor")
                };
            }
        }

        public override async Task LoadData()
        {
            // The website's I3D keys the service call below, so this node can only load when
            // GetParent finds an IISWebsiteTreeItemViewModel for it.
            var website = this.GetParent<IISWebsiteTreeItemViewModel>();

            var offsets = (await _assetManagementServerService.GetAllAssetManagementIisWebsiteScriptMapByIisWebsiteId(website.Website.I3D)).Data;

            // A null payload ends loading with no children added, which leaves Data empty instead
            // of failing in the loop.
            if(offsets == null)
                return;

            foreach (var script in offsets)
            {
                // Each child is resolved from the container and gets its DTO through Initilize
                // before it joins Children, because the child's DisplayText reads Script as soon
                // as it is shown.
                var viewModel = IoC.Get<IISWebsiteScriptTreeItemViewModel>();
                viewModel.Initilize(script);

                Children.Add(viewModel);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Because data is typed object, the match is by reference: only a DTO instance taken
            // from Data finds its child, and any other object selects nothing.
            var treeItem = Children.OfType<IISWebsiteScriptTreeItemViewModel>().FirstOrDefault(f => f.Script == data);

            if (treeItem != null)
                treeItem.IsSelected = true;
        }
    }
}
