/*
 * Customer node of the BitLocker dashboard tree. Initialize stores the customer and the full site
 * list, then LoadData fetches the customer's active devices once. From that list it builds one
 * child for devices without a site plus one child per matching site, and all children share the
 * same device list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree;

public class BitlockerDashboardCustomerTreeItem : BitlockerDashboardBaseTreeItemViewModel
{
    private CustomerPreviewDTO _customer;

    private List<CustomerSiteDTO> _customerSites;

    public CustomerPreviewDTO Customer
    {
        get => _customer;
        set => Set(ref _customer, value);
    }

    public BitlockerDashboardCustomerTreeItem(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Customer);
    }

    /// <summary>
    /// Throws if read before Initialize has set Customer.
    /// </summary>
    public override string DisplayText => Customer.Name;

    public async Task Initialize(CustomerPreviewDTO customer, List<CustomerSiteDTO> customerSites)
    {
        Customer = customer;
        _customerSites = customerSites;

        await LoadData();
    }

    public override async Task LoadData()
    {
        // The site list may hold sites of other customers; only sites whose CustomerI3D matches
        // this customer become children.
        var sites = _customerSites.Where(x => x.CustomerI3D == Customer.I3D)
            .ToList();

        var devices = (await IoC.Get<IAssetManagementServerService>()
                .GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter()
                {
                    CustomerI3D = Customer.I3D,
                })).Data;

        var noSiteTreeItem = IoC.Get<BitlockerDashboardNoCustomerSiteTreeItemViewModel>();
        await noSiteTreeItem.Initialize(devices);

        // The no-site node is added first with a plain Add, while site nodes are placed by
        // DisplayText through AddSorted.
        Children.Add(noSiteTreeItem);

        // Children is not cleared here, so a second LoadData call appends a second set of nodes.
        foreach (var site in sites)
        {
            var siteTreeItem = IoC.Get<BitlockerDashboardCustomerSiteTreeItemViewModel>();

            await siteTreeItem.Initialize(site, devices);

            Children.AddSorted(siteTreeItem, x => x.DisplayText);
        }
    }
}
