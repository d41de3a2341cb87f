/*
 * Tree node that gathers a customer's devices belonging to no site. Initialize only stores the
 * device list and sets SiteI3D to 0, and LoadData builds the children through the base class's
 * CreateChildren.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree;

public class BitlockerDashboardNoCustomerSiteTreeItemViewModel : BitlockerDashboardCustomerSiteBaseTreeItemViewModel
{
    public BitlockerDashboardNoCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
    }

    public override string DisplayText => LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort;

    public Task Initialize(IList<AssetManagementDeviceDTO> customerDevices)
    {
        CustomerDevices = customerDevices;

        SiteI3D = 0;

        // Completes synchronously and returns a finished task so the customer node can await it
        // like the site nodes.
        return Task.CompletedTask;
    }

    public override async Task LoadData()
    {
        await CreateChildren();
    }
}
