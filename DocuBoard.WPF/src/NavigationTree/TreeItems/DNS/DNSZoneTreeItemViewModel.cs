/*
 * Represents one DNS zone as a tree leaf. It shows the zone's name, a one-row grid of its
 * properties and a single custom-comment child. `Initialize` must set `Zone` before the node is
 * displayed or loaded, since both `DisplayText` and `LoadData` read from it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNSZoneTreeItemViewModel : TreeItemViewModel
    {
        public DNSZoneTreeItemViewModel(IEventAggregator eventAggregator) :
            base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.DNS);
        }

        /// <summary>
        /// Throws if `Zone` has not been set through `Initialize`.
        /// </summary>
        public override string DisplayText => Zone.ZoneName;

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

        /// <summary>
        /// A fresh one-row list per read, using the same columns as the zone list in
        /// `DNSSubRootZoneTreeItemViewModel`.
        /// </summary>
        public override IList<object> Data => new List<object>() { Zone };

        public AssetManagementDNSZoneDTO Zone { get; set; }

        public void Initialize(AssetManagementDNSZoneDTO zone)
        {
            Zone = zone;
        }
        
        /// <summary>
        /// The work is synchronous, so a completed task is returned instead of using `async`.
        /// </summary>
        public override Task LoadData()
        {
            // The customer comes from the nearest `CustomerTreeItemViewModel` ancestor, so the
            // node must sit under a customer node.
            var customerTreeItem = this.GetParent<CustomerTreeItemViewModel>();
            var customCommentRootTreeItemViewModel = IoC.Get<CustomCommentRootTreeItemViewModel>();
            // Comments are scoped by three values: customer id, zone id and the
            // `AssetManagementDNSZone` object kind. Together these tie them to this particular
            // zone.
            customCommentRootTreeItemViewModel.Initialize(customerTreeItem.Customer.I3D, Zone.I3D, BradefenObjectKindNumeric.AssetManagementDNSZone);
            
            Children.Add(customCommentRootTreeItemViewModel);
            
            return Task.CompletedTask;
        }
    }
}
