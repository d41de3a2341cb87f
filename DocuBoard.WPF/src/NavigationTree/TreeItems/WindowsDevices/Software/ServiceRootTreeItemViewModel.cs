/*
 * Loads the Windows services of the enclosing device and adds one ServiceTreeItemViewModel child
 * per service, sorted by caption. LoadData resolves the parent WindowsSystemTreeItemViewModel,
 * fetches all services for its I3D, and initializes each resolved child with its DTO. Data
 * projects the children back to their DTOs for the grid. DetailsRequested maps a clicked row to
 * its child by reference and selects it.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DisplayColumn = DocuBoard.WPF.Views.DataExplorer.DynamicGridView.DisplayColumn;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Software
{
    public class ServiceRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _assetManagementServerService;

        public ServiceRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementServerService assetManagementServerService) : base(eventAggregator)
        {
            _assetManagementServerService = assetManagementServerService;
            Image = ResourceLinks.Dienste.GetCachedImage();
        }

        public override string DisplayText => LocalizedStrings.ApplicationCheckOutputResultDetailsView_Dienste;

        /// <summary>
        /// Only the display name, name and caption columns get fixed widths; the other columns have
        /// no width given.
        /// </summary>
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn(LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename,
                nameof(AssetManagementServiceDTO.DisplayName), width: 250),

            new DisplayColumn(LocalizedStrings.DeploymentRuleConfigurationView_Bezeichnung,
                nameof(AssetManagementServiceDTO.Name), width: 280),
            new DisplayColumn(LocalizedStrings.PingCheckOutputResultDetailsView_Status,
                nameof(AssetManagementServiceDTO.Status)),

            new DisplayColumn(LocalizedStrings.DiagramViewModel_OnInitialize_Modus,
                nameof(AssetManagementServiceDTO.StartType)),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_Servicename,
                nameof(AssetManagementServiceDTO.Caption), width: 220),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_DienstKonto,
                nameof(AssetManagementServiceDTO.Account)),

            new DisplayColumn(LocalizedStrings.Beschreibung,
                nameof(AssetManagementServiceDTO.Description)),

            new DisplayColumn(LocalizedStrings.ServiceRootTreeItemViewModel_ProzessID,
                nameof(AssetManagementServiceDTO.ProcessID))
        };

        /// <summary>
        /// Rows follow the order of Children, which LoadData fills sorted by Caption.
        /// </summary>
        public override IList<object> Data =>
            Children.OfType<ServiceTreeItemViewModel>().Select(f => f.Service).ToList<object>();

        public override async Task LoadData()
        {
            var windowsDevice = this.GetParent<WindowsSystemTreeItemViewModel>();
            if (windowsDevice == null) return;

            var result = await _assetManagementServerService.GetAllAssetManagementService(windowsDevice.Device.I3D);

            // A null result or a result without Data is rejected; IsError is not checked.
            if (result?.Data == null) return;
            // OrderBy uses the default string comparer, so a null Caption sorts before any text.
            // The sort is stable, so services with equal captions keep the order the service
            // returned. Children is appended to, not cleared.
            foreach (var service in result.Data.OrderBy(x => x.Caption))
            {
                var item = IoC.Get<ServiceTreeItemViewModel>();
                item.Initialize(service);
                Children.Add(item);
            }
        }

        public override void DetailsRequested(object data)
        {
            // Matching is by reference, so only the DTO instance taken from Data matches; any
            // other object leaves the selection unchanged.
            var serviceItem = Children.OfType<ServiceTreeItemViewModel>().FirstOrDefault(f => f.Service == data);
            if (serviceItem == null) return;
            serviceItem.IsSelected = true;
        }
    }
}
