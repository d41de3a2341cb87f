/*
 * Hosts two device-management sub-screens in one Caliburn.Micro screen: one adds devices to a
 * customer site and one moves devices between customers. Both child view models are resolved from
 * the IoC container when the screen is built. Initialize must be awaited after construction to
 * load both children with the site and hook their ActionKind events. When either child reports a
 * move to a new site or to a new customer, the container closes itself with a true result.
 */
using Caliburn.Micro;
using DocuBoard.Contracts;
using DocuBoard.WPF.Views.AddDevicesToCustomerSite;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer;
using System;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.MoveDeviceManagement;

public partial class DeviceManagementContainerView : UserControl
{
    public DeviceManagementContainerView()
    {
        InitializeComponent();
    }
}

public sealed class DeviceManagementContainerViewModel : Screen
{
    public AddDevicesToCustomerSiteViewModel AddDevicesToCustomerSiteViewModel { get; set; } = IoC.Get<AddDevicesToCustomerSiteViewModel>();

    public MoveDeviceBetweenCustomerViewModel MoveDeviceBetweenCustomerViewModel { get; set; } = IoC.Get<MoveDeviceBetweenCustomerViewModel>();
    public EventHandler<DeviceActionKind> ActionKind;
    public DeviceManagementContainerViewModel()
    {
        DisplayName = Resources.LocalizedStrings.Geraete_Verwaltung;
    }

    public async Task Initialize(CustomerSite site)
    {
        await AddDevicesToCustomerSiteViewModel.Initialize(site);
        AddDevicesToCustomerSiteViewModel.ActionKind += OnCustomerSiteMove;
        // The customer id and the site id both come from the passed site.
        await MoveDeviceBetweenCustomerViewModel.Initialize(site.CustomerI3D, site.I3D);
        MoveDeviceBetweenCustomerViewModel.ActionKind += OnCustomerMove;
    }

    private void OnCustomerSiteMove(object? sender, DeviceActionKind e)
    {
        if (e == DeviceActionKind.MoveDeviceToNewSite)
        {
            // TryCloseAsync is not awaited, so the handler returns before closing finishes; any
            // other action kind leaves the screen open.
            this.TryCloseAsync(true);
        }
    }

    private void OnCustomerMove(object? sender, DeviceActionKind e)
    {
        if (e == DeviceActionKind.MoveDeviceToNewCustomer)
        {
            this.TryCloseAsync(true);
        }
    }
}
