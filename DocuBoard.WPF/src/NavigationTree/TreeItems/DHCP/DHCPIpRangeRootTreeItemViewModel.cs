/*
 * Lists the IP ranges of one DHCP subnet as a tree node whose children each hold one range.
 * Initialize stores the subnet, and LoadData must run after it because it reads Subnet.I3D to ask
 * the DHCP service for the ranges. LoadData then resolves one
 * DHCPServerSubnetIPRangesTreeItemViewModel per range from the container and appends it to
 * Children. Data and DetailsRequested both read back from Children, so the grid rows and the tree
 * nodes share the same range objects.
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
    public class DHCPIpRangeRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementDhcpServerService _dhcpService;

        public DHCPIpRangeRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementDhcpServerService dhcpService) : base(eventAggregator)
        {
            _dhcpService    = dhcpService;
            Image           = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCPIP);
        }

        /// <summary>
        /// Only keeps the subnet; nothing is fetched until LoadData runs.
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
                return LocalizedStrings.PrinterCountView_IPBereiche;
            }
        }

        public override async Task LoadData()
        {
            // Throws if Initialize was not called first, since Subnet is then null.
            var result = await _dhcpService.GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(Subnet.I3D);

            // A null response adds no children.
            if (result == null) return;

            foreach (var item in result.Data)
            {
                var entry = IoC.Get<DHCPServerSubnetIPRangesTreeItemViewModel>();
                entry.Initialize(item);

                Children.Add(entry);
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Rebuilt on each read from the current children, so the rows follow Children's
                // order; with no children loaded the list is empty.
                return Children.OfType<DHCPServerSubnetIPRangesTreeItemViewModel>()
                    .Select(f => f.IPRange)
                    .ToList<object>();
            }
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

        public override void DetailsRequested(object data)
        {
            // data is typed object, so == compares references. Only the exact range instance
            // handed out by Data matches, which works because Data returns the children's own
            // objects. A row with no match does nothing.
            var entry = Children.OfType<DHCPServerSubnetIPRangesTreeItemViewModel>().FirstOrDefault(f => f.IPRange == data);

            if (entry == null) return;

            entry.IsSelected = true;
        }
    }
}
