/*
 * Groups the applications of one publisher under a single tree node. The root node creates it
 * through IoC.Get and passes the publisher name and that publisher's applications to Initialize,
 * which makes one child node per application, sorted by display name. The node's grid shows each
 * child's application DTO as a row, and DetailsRequested maps a row back to its child node and
 * selects it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class ApplicationPublisherTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Set only by Initialize, so DisplayText is null until then.
        /// </summary>
        string _publisher;
        public ApplicationPublisherTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator) 
        {
            Image = new BitmapImage(Resources.ResourceLinks.Anwendungen);
        }
        public override string DisplayText => _publisher;

        public override DisplayColumn[] Columns => new DisplayColumn[] {
                new DisplayColumn(LocalizedStrings.MonCheckTypeToLocalizedStringConverter_Convert_Anwendung, nameof(AssetManagementApplicationDTO.DisplayName), width: 283),
                new DisplayColumn(LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller, nameof(AssetManagementApplicationDTO.Publisher), width: 152),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.Version), nameof(AssetManagementApplicationDTO.Version)),
                new DisplayColumn(LocalizedStrings.MonWinRootTreeItemViewModel_Lizenzschlüssel, nameof(AssetManagementApplicationDTO.DeviceName)),
                new DisplayColumn(LocalizedStrings.AboutView_Lizenzart, nameof(AssetManagementApplicationDTO.SystemComponent)),
                new DisplayColumn(LocalizedStrings.AgentDashboardView_Installationsdatum, nameof(AssetManagementApplicationDTO.InstallDate)),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.InstallLocation), nameof(AssetManagementApplicationDTO.InstallLocation), width: 61),
                new DisplayColumn(nameof(AssetManagementApplicationDTO.ReleaseType), nameof(AssetManagementApplicationDTO.ReleaseType))
            };

        /// <summary>
        /// Rebuilt from the current children on every read, so it reflects the latest Initialize
        /// without a change notification of its own; children of any other type are skipped.
        /// </summary>
        public override IList<object> Data => Children.OfType<ApplicationTreeItemViewModel>().Select(f => f.Application).ToList<object>();

        public void Initialize(string publisher, IEnumerable<AssetManagementApplicationDTO> applications)
        {
            _publisher = publisher;

            // Clearing first lets Initialize run again with a new set without keeping the children
            // of an earlier call.
            Children.Clear();
            // OrderBy is stable, so applications with equal DisplayName keep the order the caller
            // passed. For example, applications named Zip and Edit become children Edit, Zip.
            foreach (var application in applications.OrderBy(x => x.DisplayName))
            {
                var vm = IoC.Get<ApplicationTreeItemViewModel>();
                vm.Initialize(application);
                Children.Add(vm);
            }
        }

        public override void DetailsRequested(object data)
        {
            // The grid row object is matched with ==, so for a DTO type without an overloaded
            // operator only the same instance handed out through Data is found.
            var applicationItem = Children.OfType<ApplicationTreeItemViewModel>().FirstOrDefault(f => f.Application == data);
            if(applicationItem == null)
            {
                // A row that belongs to no child is ignored and does not raise an error.
                return;
            }

            applicationItem.IsSelected = true;
        }
    }
}
