/*
 * Leaf node for one DHCP reservation host in a subnet. Initialize stores the host DTO, which both
 * the label and the grid data read, so it must be set before the node is shown. The grid gets a
 * one-row list holding that DTO and the column set below.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;

public class DHCPServerSubnetReservationsHostInfoTreeItemViewModel : TreeItemViewModel
{
    public DHCPServerSubnetReservationsHostInfoTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.DHCPSubnetz);
    }

    public override string DisplayText => Host.ReservationsHostInfoName;

    public void Initialize(AssetManagementDHCPServerSubnetReservationsHostInfoDTO sub)
    {
        Host = sub;
    }

    public AssetManagementDHCPServerSubnetReservationsHostInfoDTO Host { get; set; }
    public override IList<object> Data => GenerateEntry();

    /// <summary>
    /// Wrapping the single host in a list lets the generic grid show it as one row. A null Host
    /// still yields a list with one null entry.
    /// </summary>
    private IList<object> GenerateEntry()
    {
        IList<object> data = new List<object>();
        data.Add(Host);
        return data;
    }

    /// <summary>
    /// Columns map display captions to DTO property names. Only the first column has a fixed width.
    /// </summary>
    public override DisplayColumn[] Columns => new[]
    {
        new DisplayColumn(Display.MACAdresse, Property.MACAdresse, width: 194),
        new DisplayColumn(Display.Rolle, Property.Rolle),
        new DisplayColumn(LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_HostMacAdresse, Property.AddressMAC),
        new DisplayColumn(Display.Hardware, Property.Hardware),
        new DisplayColumn(LocalizedStrings.DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert, Property.Reserviert),
        new DisplayColumn(Display.Status, Property.StatusReserviert),
        new DisplayColumn(LocalizedStrings.AddSNMPVendorOrDeviceView_Kommentar,Property.Kommentar)
    };
}
