/*
 * Tree node for one DHCP server subnet. Initialize stores the subnet DTO, which supplies the
 * label. LoadData attaches three fixed children (IP ranges, lease info and reserved hosts), each
 * initialized with the same subnet, without calling any service.
 */
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using System.Windows.Media.Imaging;
using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;

public class DHCPServerSubnetTreeItemViewModel : TreeItemViewModel
{
    private readonly IAssetManagementDhcpServerService _dhcpService;
    public DHCPServerSubnetTreeItemViewModel(IEventAggregator eventAggregator, IAssetManagementDhcpServerService dhcpService) : base(eventAggregator)
    {
        _dhcpService = dhcpService;
        Image = new BitmapImage(ResourceLinks.DHCPSubnetz);
    }

    public void Initialize(AssetManagementDHCPServerSubnetInfoDTO subnet)
    {
        Subnet = subnet;
    }

    /// <summary>
    /// Null until Initialize runs. DisplayText reads SubNetName from it without a null check.
    /// </summary>
    public AssetManagementDHCPServerSubnetInfoDTO Subnet { get; set; }

    public override string DisplayText => Subnet.SubNetName;

    /// <summary>
    /// The work is synchronous, so a completed task is returned. Each call appends the three
    /// children again, so Children has to be empty beforehand to avoid duplicates.
    /// </summary>
    public override Task LoadData()
    {
        DHCPIpRangeRootTreeItemViewModel ipRangeRootTreeItemViewModel = IoC.Get<DHCPIpRangeRootTreeItemViewModel>();
        ipRangeRootTreeItemViewModel.Initialize(Subnet);
        Children.Add(ipRangeRootTreeItemViewModel);
        DHCPLeaseInfoTreeItemViewModel leaseInfoTreeItemViewModel = IoC.Get<DHCPLeaseInfoTreeItemViewModel>();
        leaseInfoTreeItemViewModel.Initialize(Subnet);
        Children.Add(leaseInfoTreeItemViewModel);
        DHCPReservationHostRootTreeItemViewModel reservationHostRootTreeItemViewModel = IoC.Get<DHCPReservationHostRootTreeItemViewModel>();
        reservationHostRootTreeItemViewModel.Initialize(Subnet);
        Children.Add(reservationHostRootTreeItemViewModel);

        return Task.CompletedTask;
    }
}
