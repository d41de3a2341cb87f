/*
 * Tree node that lists a customer's infrastructure sites. Initialize stores the customer id and
 * returns the node so calls can be chained. LoadData then queries the site service filtered to
 * that one customer, sorts the sites by name, and adds one site child per entry before handing
 * over to the base loader. A service error is shown in a message box and stops the load.
 */
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using System.Windows;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;

public class CustomerSitesTreeItemViewModel : TreeItemViewModel
{
    private readonly ICustomerSiteService _customerSiteService;
    private readonly IMessageManager _messageManager;
    /// <summary>
    /// Zero means Initialize has not run, and LoadData treats it as nothing to load without calling
    /// the base loader.
    /// </summary>
    private int _customerI3D;

    public CustomerSitesTreeItemViewModel(IEventAggregator eventAggregator, ICustomerSiteService customerSiteService, IMessageManager messageManager) : base(eventAggregator)
    {
        _customerSiteService = customerSiteService;
        _messageManager = messageManager;
        Image = new BitmapImage(ResourceLinks.Site16);
    }

    public override string DisplayText => LocalizedStrings.CustomerView_Infrastrukturstandorte;

    public CustomerSitesTreeItemViewModel Initialize(int customerI3D)
    {
        _customerI3D = customerI3D;
        return this;
    }

    public override async Task LoadData()
    {
        if (_customerI3D == 0)
        {
            return;
        }

        Result<System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>> customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter()
        {
            CustomerI3Ds = _customerI3D.ObjectToList()
        });

        if (customerSitesResult.IsError)
        {
            _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, customerSitesResult.Message), "Fehler", MessageBoxButton.OK, MessageBoxImage.Hand);
            return;
        }

        // Sorting here sets the child order, so sites named B and A appear as A, B.
        var customerSites = customerSitesResult.Data.OrderBy(site => site.Name).ToList();

        customerSites.ForEach(siteDto =>
        {
            // LoadData appends without clearing, so a caller that reloads must clear Children
            // first, as the DHCP server node does.
            Children.Add(IoC.Get<CustomerSiteTreeItemViewModel>().Initialize(new CustomerSite(siteDto)));
        });

        await base.LoadData();
    }
}
