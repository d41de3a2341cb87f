/*
 * Groups the DNS zones of one DNS server under a tree node. `LoadData` walks up from `Parent` to
 * the enclosing `DNServerTreeItemViewModel`, fetches that server's zones by its id and adds one
 * `DNSZoneTreeItemViewModel` child per zone. `Data` collects the children's `Zone` objects as grid
 * rows. `DetailsRequested` maps a row back to its child and selects it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNSSubRootZoneTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _service;

        public DNSSubRootZoneTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementServerService service) : base(eventAggregator)
        {
            _service = service;
            Image = new BitmapImage(ResourceLinks.DNS);
        }
        
        public override string DisplayText => LocalizedStrings.DNSSubRootZoneTreeItemViewModel_DNSZonen;

        public AssetManagementDNSZoneDTO Zone { get; set; }

        public override IList<object> Data => Children.OfType<DNSZoneTreeItemViewModel>().Select(f => f.Zone).ToList<object>();

        /// <summary>
        /// Same column set as `DNSZoneTreeItemViewModel`, so the zone list and a single zone share
        /// one grid layout.
        /// </summary>
        public override DisplayColumn[] Columns =>
            [
                new(ApplicationLocalizedStrings.Instance.Name, ResourceWrapperDTO.NameColumnI3DName, width: 170),
                new(LocalizedStrings.DNSSubRootZoneTreeItemViewModel_ZonenTyp,
                    AssetManagementDNSZoneDTO.ZoneTypeColumnI3DName),
                new(LocalizedStrings.DNSSubRootZoneTreeItemViewModel_AutomatischErstellt,
                    AssetManagementDNSZoneDTO.AutoCreatedColumnI3DName),
                new(LocalizedStrings.DNSSubRootZoneTreeItemViewModel_ADIntegriert,
                    AssetManagementDNSZoneDTO.ADIntegratedColumnI3DName, width: 93),
                new(LocalizedStrings.DNSSubRootZoneTreeItemViewModel_ReverseZone,
                    AssetManagementDNSZoneDTO.ReverseColumnI3DName, width: 92),
                new(LocalizedStrings.TaskCustomerSelectionView_Zugewiesen, AssetManagementDNSZoneDTO.IsAllocatedColumnI3DName),
            ];

        public void Initialize(AssetManagementDNSZoneDTO zone)
        {
            Zone = zone;
        }
        
        public override async Task LoadData()
        {
            // The lookup starts at `Parent`, so this node must already be attached under a DNS
            // server node when it loads.
            var dnServerTreeItem = Parent.GetParent<DNServerTreeItemViewModel>();
            var databaseServerResult =
                await _service.GetAllAssetManagementDnsZoneByDnsServer(dnServerTreeItem.Server.I3D);

            // A null result adds no children.
            if (databaseServerResult is not null)
            {
                // Zones are added in the order the service returns them; unlike the DHCP list, no
                // sorting is applied.
                foreach (var zone in databaseServerResult.Data)
                {
                    var item = IoC.Get<DNSZoneTreeItemViewModel>();
                    item.Initialize(zone);
                    Children.Add(item);
                }
            }
        }

        public override void DetailsRequested(object data)
        {
            // Reference match, so `data` must be one of the `Zone` instances produced by `Data`.
            var treeItemViewModel = Children.OfType<DNSZoneTreeItemViewModel>().FirstOrDefault(f => (object)f.Zone == data);
            if (treeItemViewModel is not null)
                treeItemViewModel.IsSelected = true;
            
        }
    }
}
