/*
 * Shows the DHCP lease records of one subnet as a tree node with one child per lease, plus a grid
 * listing them. Initialize stores the subnet, and LoadData then uses its I3D to fetch the leases
 * from the DHCP service. For each lease it resolves a DHCPServerSubnetLeaseInfosTreeItemViewModel
 * from the container, initializes it with that lease and appends it to Children. Data turns the
 * children back into their lease objects for the grid, and DetailsRequested maps a grid row to its
 * child through those same objects and selects it.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.ViewModels;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP
{
    public class DHCPLeaseInfoTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementDhcpServerService _dhcpService;

        public DHCPLeaseInfoTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementDhcpServerService dhcpService) : base(eventAggregator)
        {
            _dhcpService    = dhcpService;
            Image           = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCPLease);
        }

        /// <summary>
        /// Only stores the reference; the subnet's I3D is read later by LoadData.
        /// </summary>
        public void Initialize(AssetManagementDHCPServerSubnetInfoDTO subnet)
        {
            Subnet = subnet;
        }

        public AssetManagementDHCPServerSubnetInfoDTO Subnet { get; set; }

        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_DisplayText_DHCPSubnetzLeaseinfos;
            }
        }

        public override async Task LoadData()
        {
            // Subnet must be set through Initialize before this runs, or reading I3D throws.
            var result = await _dhcpService.GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(Subnet.I3D);

            // On a null response no children are added.
            if (result == null) return;

            foreach (var item in result.Data)
            {
                // Each child gets its constructor dependencies, such as the event aggregator, from
                // the container rather than being built with new here.
                var entry = IoC.Get<DHCPServerSubnetLeaseInfosTreeItemViewModel>();
                entry.Initialize(item);

                Children.Add(entry);
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Recomputed on each read; OfType skips children of other types, and the rows keep
                // Children's order.
                return Children.OfType<DHCPServerSubnetLeaseInfosTreeItemViewModel>()
                    .Select(f => f.LeaseInfo)
                    .ToList<object>();
            }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // Seven columns, in this order; only the host name column sets a width, 190. The
                // second arguments come from nameof, so a renamed DTO property must be renamed
                // here too or the build fails.
                return new DisplayColumn[]
                {
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_HostName,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoName), width: 190),
                    new DisplayColumn(LocalizedStrings.AddSNMPVendorOrDeviceView_Kommentar,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.Comments)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_HostleaseMaske,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoMask)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_LeaseMacAdresse,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoMacAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_LeaseReserviert,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoIsReserved)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_LeaseInfoIPv4,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseInfoIpAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_Leaseablauf,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseExpireDateTime)),
                };
            }
        }

        public override void DetailsRequested(object data)
        {
            // data is typed object, so this is a reference comparison. A row matches only if it is
            // the same lease instance that Data returned, and an unknown row leaves the selection
            // as it is.
            var entry = Children.OfType<DHCPServerSubnetLeaseInfosTreeItemViewModel>().FirstOrDefault(f => f.LeaseInfo == data);

            if (entry == null) return;

            // Answering the details request means selecting the matching child node; nothing else
            // is changed here.
            entry.IsSelected = true;
        }
    }
}
