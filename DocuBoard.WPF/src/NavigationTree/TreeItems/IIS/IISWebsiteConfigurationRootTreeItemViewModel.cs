/*
 * Groups a website's configuration views under one node. The constructor sets the IIS icon, and
 * LoadData attaches five category nodes resolved from the IoC container. Each of those nodes later
 * loads its own entries by looking up the enclosing website node, so this node only works when
 * placed under one.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    public class IISWebsiteConfigurationRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementIisServerService _assetManagementServerService;

        public IISWebsiteConfigurationRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementIisServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.IIS);
        }

        public override string DisplayText
        {
            get { return LocalizedStrings.NotificationSettingsView_Konfiguration; }
        }

        /// <summary>
        /// Adds the children synchronously and returns an already completed task. The add order
        /// sets the order in which filters, protocols, MIME types, errors and scripts appear, and
        /// each call appends five more nodes.
        /// </summary>
        public override Task LoadData()
        {
            Children.Add(IoC.Get<IISWebsiteFilterRootTreeItemViewModel>());
            Children.Add(IoC.Get<IISWebsiteProtocolRootTreeItemsViewModel>());
            Children.Add(IoC.Get<IISWebsiteMimeRootTreeItemViewModel>());
            Children.Add(IoC.Get<IISWebsiteErrorsRootTreeItemViewModel>());
            Children.Add(IoC.Get<IISWebsiteScriptRootTreeItemViewModel>());

            return Task.CompletedTask;
        }
    }
}
