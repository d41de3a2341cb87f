/*
 * Represents a single DHCP IP range as a leaf in the navigation tree. The parent's LoadData
 * resolves it from the container and calls Initialize with one range. After that, DisplayText
 * labels the node with the range's low address, and Data offers that one range as the only grid
 * row, under the same three columns the parent uses.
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
    public class DHCPServerSubnetIPRangesTreeItemViewModel : TreeItemViewModel
    {
        public DHCPServerSubnetIPRangesTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCPIP);
        }

        public void Initialize(AssetManagementDHCPServerSubnetIPRangeDTO iprange)
        {
            IPRange = iprange;
        }

        public AssetManagementDHCPServerSubnetIPRangeDTO IPRange { get; set; }

        public override string DisplayText
        {
            get
            {
                return IPRange.IpRangeLowAddress;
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
            // A fresh list on each call, holding just the one range, so the grid shows a single
            // row. The range is the same instance the parent's Data returns, which is what lets
            // the parent's reference match in DetailsRequested find this node.
            IList<object> result = new List<object>();

            result.Add(IPRange);

            return result;
        }

        public override DisplayColumn[] Columns
        {
            get
            {
                return new DisplayColumn[]
                {
                    new DisplayColumn(LocalizedStrings.DHCPIpRangeRootTreeItemViewModel_Columns_HöchsteIPAdresse,
                        nameof(AssetManagementDHCPServerSubnetIPRangeDTO.IpRangeHighAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPIpRangeRootTreeItemViewModel_Columns_NiedrigsteIPAdresse,
                        nameof(AssetManagementDHCPServerSubnetIPRangeDTO.IpRangeLowAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPIpRangeRootTreeItemViewModel_Columns_IPRangeTyp,
                        nameof(AssetManagementDHCPServerSubnetIPRangeDTO.IpRangeType)),
                };
            }
        }
    }
}
