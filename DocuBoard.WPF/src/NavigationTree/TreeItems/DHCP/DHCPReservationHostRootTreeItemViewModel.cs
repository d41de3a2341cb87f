/*
 * Lists the DHCP reservation hosts of one subnet as a tree node with one child per reservation.
 * Initialize must run before LoadData, which passes Subnet.I3D to the DHCP service. LoadData then
 * resolves a DHCPServerSubnetReservationsHostInfoTreeItemViewModel per returned host from the
 * container, initializes it and appends it to Children. The children are the only store of loaded
 * hosts: Data reads their Host objects back out for the grid, and DetailsRequested finds the child
 * that owns a clicked row and selects it.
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
    public class DHCPReservationHostRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementDhcpServerService _dhcpService;

        public DHCPReservationHostRootTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementDhcpServerService dhcpService) : base(eventAggregator)
        {
            _dhcpService    = dhcpService;
            Image           = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.DHCPSubnetz);
        }

        public void Initialize(AssetManagementDHCPServerSubnetInfoDTO subnet)
        {
            // Only keeps the subnet; nothing is fetched until LoadData runs.
            Subnet = subnet;
        }

        public AssetManagementDHCPServerSubnetInfoDTO Subnet { get; set; }

        public override string DisplayText
        {
            get
            {
                return LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_DisplayText_ReservationHosts;
            }
        }

        public override async Task LoadData()
        {
            // Reads Subnet.I3D, so this throws if Initialize has not set Subnet.
            var result = await _dhcpService.GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(Subnet.I3D);

            // A null response adds no children.
            if (result == null) return;

            foreach (var item in result.Data)
            {
                // Resolved from the container so the child receives its own dependencies, then
                // given exactly one host record.
                var entry = IoC.Get<DHCPServerSubnetReservationsHostInfoTreeItemViewModel>();
                entry.Initialize(item);

                Children.Add(entry);
            }
        }

        public override IList<object> Data
        {
            get
            {
                // Rebuilt on each read, in Children's order; a node that has not loaded yet yields
                // an empty list.
                return Children.OfType<DHCPServerSubnetReservationsHostInfoTreeItemViewModel>()
                    .Select(f => f.Host)
                    .ToList<object>();
            }
        }

        /// <summary>
        /// Two headers here are the raw property names from nameof rather than localized text, so
        /// they show untranslated.
        /// </summary>
        public override DisplayColumn[] Columns
        {
            get
            {
                // Seven columns, in this order, with a width of 194 set only on the host name
                // column. The second arguments come from nameof, so renaming a DTO property
                // without updating these breaks the build.
                return new DisplayColumn[]
                {
                    new DisplayColumn(LocalizedStrings.MonHyperVCheckEditView_Hostname,
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoName), width: 194),
                    new DisplayColumn(LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_HostIPMask,
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoMask)),
                    new DisplayColumn(LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_HostMacAdresse,
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoMacAddress)),
                    new DisplayColumn(nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationInfoIpAddress),
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationInfoIpAddress)),
                    new DisplayColumn(LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert,
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoIsReserved)),
                    new DisplayColumn(nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoIpAddress),
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.ReservationHostInfoIpAddress)),
                    new DisplayColumn(LocalizedStrings.AddSNMPVendorOrDeviceView_Kommentar,
                        nameof(AssetManagementDHCPServerSubnetReservationsHostInfoDTO.Comments)),
                };
            }
        }

        public override void DetailsRequested(object data)
        {
            // data is typed object, so == is a reference comparison. Only the same Host instance
            // that Data returned matches, and an unmatched row leaves the selection unchanged.
            var entry = Children.OfType<DHCPServerSubnetReservationsHostInfoTreeItemViewModel>().FirstOrDefault(f => f.Host == data);

            if (entry == null) return;

            entry.IsSelected = true;
        }
    }
}
