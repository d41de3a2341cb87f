/*
 * Tree node for one customer in the service-mode tree: it holds the windows set directly on the
 * customer and builds child nodes for its sites. Initialize stores the customer, filters its own
 * windows through the base class and then loads the children. LoadData reads Customer and the full
 * window list, so Initialize has to set both before it runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Media.Imaging;
using Bradefen.Core.Extensions;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.ServiceMode.TreeItems;

public class ServiceModeCustomerTreeItemViewModel : BaseServiceModeTreeItemViewModel
{
    #region Services
    private readonly IMonServiceModeService _monServiceModeService;
    private readonly ICustomerSiteService _customerSiteService;
    #endregion
    
    #region Variables
    private CustomerPreviewDTO _customer;
    #endregion
    
    #region Properties

    public override ServiceModeTreeItemType TreeItemType => ServiceModeTreeItemType.Customer;

    public CustomerPreviewDTO Customer
    {
        get => _customer;
        set => Set(ref _customer, value);
    }

    public override string DisplayText => this.Customer?.Name;
    #endregion
    
    #region Constructor
    public ServiceModeCustomerTreeItemViewModel(
        IEventAggregator eventAggregator,
        ICustomerSiteService customerSiteService, 
        IMonServiceModeService monServiceModeService)
        : base(eventAggregator)
    {
        this._customerSiteService = customerSiteService;
        this._monServiceModeService = monServiceModeService;
        Image = new BitmapImage(ResourceLinks.Customer);
    }
    #endregion
    
    public async Task Initialize(CustomerPreviewDTO customer, List<MonServiceMode> serviceModes)
    {
        this.Customer = customer;
        this.InitializeServiceModes(serviceModes, customer.I3D);
        await this.LoadData();
    }

    public override async Task LoadData()
    {
        // IsWorking is switched through the helper for the scope of this method, covering the site
        // request and the building of children.
        using var isLoadingHelper = IsLoadingHelper
            .Set(f => IsWorking = f);
        
        // The request is limited to sites of this customer.
        var sites = await this._customerSiteService.GetCustomerSites(new CustomerSiteFilter
        {
            CustomerI3Ds = this.Customer.I3D.ObjectToList(),
        });
        
        // A child without a site comes first and receives the full window list unfiltered.
        var noSiteViewModel = IoC.Get<ServiceModeCustomerSiteTreeItemViewModel>();
        noSiteViewModel.Initialize(null, this.Customer.I3D, this._allServiceModes);
        this.Children.Add(noSiteViewModel);
        
        // Sites follow in name order. Each child gets the windows on that site plus those with no
        // site, so site 5 sees windows on site 5 or on no site, but not those on site 6.
        foreach (var customerSite in sites.Data.OrderBy(x=> x.Name).ToList())
        {
            var siteViewModel = IoC.Get<ServiceModeCustomerSiteTreeItemViewModel>();
            siteViewModel.Initialize(customerSite, this.Customer.I3D, 
                this._allServiceModes.Where(x => x.CustomerSiteI3D == customerSite?.I3D || !x.CustomerSiteI3D.HasValue).ToList());
            this.Children.Add(siteViewModel);
        }
    }
}
