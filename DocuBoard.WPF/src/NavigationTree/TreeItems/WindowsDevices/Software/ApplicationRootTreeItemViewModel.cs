/*
 * Builds the top application node of a Windows system in the navigation tree. LoadData asks the
 * asset management service for every application of the device held by the
 * WindowsSystemTreeItemViewModel that GetParent returns. It groups them by publisher and adds one
 * ApplicationPublisherTreeItemViewModel per group, giving a tree of root, publisher and
 * application nodes. Data and DetailsRequested both reach past the publisher level to the
 * application nodes, so the root's grid lists every application of the device in one table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class ApplicationRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;

        public ApplicationRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;

            Image = Resources.ResourceLinks.Anwendungen.GetCachedImage();
        }

        public override string DisplayText => LocalizedStrings.Anwendungen;

        public override DisplayColumn[] Columns => new DisplayColumn[] {
                new DisplayColumn(LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Anwendung, nameof(AssetManagementApplicationDTO.DisplayName), width: 283),
                new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementApplicationDTO.Publisher), width: 170),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.Version), nameof(AssetManagementApplicationDTO.Version)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_Lizenzschlüssel, nameof(AssetManagementApplicationDTO.DeviceName)),
                new DisplayColumn(LocalizedStrings.AboutView_Lizenzart, nameof(AssetManagementApplicationDTO.SystemComponent)),
                new DisplayColumn(LocalizedStrings.AgentDashboardView_Installationsdatum, nameof(AssetManagementApplicationDTO.InstallDate)),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.InstallLocation), nameof(AssetManagementApplicationDTO.InstallLocation), width: 61),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.ReleaseType), nameof(AssetManagementApplicationDTO.ReleaseType))
            };

        /// <summary>
        /// Flattens two levels: the children are publisher nodes and their children are application
        /// nodes. OfType drops any other grandchild.
        /// </summary>
        public override IList<object> Data => Children.SelectMany(f => f.Children).OfType<ApplicationTreeItemViewModel>().Select(f => f.Application).ToList<object>();
       
        public override async Task LoadData()
        {
            var osItem = this.GetParent<WindowsSystemTreeItemViewModel>();

            // Without the system node there is no device id to query, so the node stays empty.
            if (osItem == null)
            {
                return;
            }

            var result = await _assetManagementServerService.GetAllAssetManagementApplication(osItem.Device.I3D);
            // A null service result also leaves the node without new children.
            if (result == null)
            {
                return;
            }

            // GroupBy keeps the order in which keys first appear, so sorting first yields the
            // groups in publisher order. For example, publishers B, A, B give a group A with one
            // application and a group B with two. Applications with a null Publisher form one
            // group of their own.
            var publisherGroups = result.Data.OrderBy(x => x.Publisher).GroupBy(f => f.Publisher);
            foreach (var publisherGroup in publisherGroups)
            {
                var vm = IoC.Get<ApplicationPublisherTreeItemViewModel>();
                // The group itself is passed as the application sequence, and the publisher node
                // sorts it again by display name.
                vm.Initialize(publisherGroup.Key, publisherGroup);
                Children.Add(vm);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Searches the application nodes of all publishers, so a row picked in the root's
            // combined grid selects its node inside the matching publisher branch.
            var applicationItem = Children.SelectMany(f => f.Children).OfType<ApplicationTreeItemViewModel>().FirstOrDefault(f => f.Application == data);
            if (applicationItem == null)
            {
                return;
            }

            applicationItem.IsSelected = true;
        }
        
    }
}
