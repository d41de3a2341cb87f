/*
 * Represents one DHCP lease as a leaf node; the lease root's LoadData resolves it from the
 * container and passes it one lease through Initialize. The node is labelled with the lease's host
 * name. Data wraps that lease in a one-item list, so the grid shows it as a single row under seven
 * columns that cover the same lease fields the parent lists.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.ViewModels;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP
{
    public class DHCPServerSubnetLeaseInfosTreeItemViewModel : TreeItemViewModel
    {
        public DHCPServerSubnetLeaseInfosTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCPLease);
        }

        public void Initialize(AssetManagementDHCPServerSubnetLeaseInfoDTO leaseInfo)
        {
            LeaseInfo = leaseInfo;
        }

        public AssetManagementDHCPServerSubnetLeaseInfoDTO LeaseInfo { get; set; }

        public override string DisplayText
        {
            get
            {
                // Reads LeaseInfo, so Initialize must have run first.
                return LeaseInfo.LeaseHostInfoName;
            }
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                // Same fields and order as the parent's lease grid, with a width of 190 only on
                // the host name column; nameof keeps the second arguments tied to the DTO's
                // property names.
                return new DisplayColumn[]
                {
                    new DisplayColumn(nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoName),
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoName), width: 190),
                    new DisplayColumn(LocalizedStrings.AddSNMPVendorOrDeviceView_Kommentar,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.Comments)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_HostleaseMaske,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoMask)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_LeaseMacAdresse,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoMacAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_LeaseReserviert,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseHostInfoIsReserved)),
                    new DisplayColumn(nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseInfoIpAddress),
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseInfoIpAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPLeaseInfoTreeItemViewModel_Columns_Leaseablauf,
                        nameof(AssetManagementDHCPServerSubnetLeaseInfoDTO.LeaseExpireDateTime)),
                };
            }
        }

        public override IList<object> Data
        {
            get
            {
                return GenerateEntry();
            }
        }

        private IList<object> GenerateEntry()
        {
            // A new one-item list on each read, holding the instance stored by Initialize. It is
            // the same object the parent's Data returns, so the parent's reference match in
            // DetailsRequested can find this node.
            IList<object> result = new List<object>();

            result.Add(LeaseInfo);

            return result;
        }
    }
}
