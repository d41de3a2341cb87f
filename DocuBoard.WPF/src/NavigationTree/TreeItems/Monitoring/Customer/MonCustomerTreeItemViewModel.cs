using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Dashboards;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Customer
{
    /// <summary>
    /// Monitoring root node for one customer: its sites, then the devices without a site (Lost and
    /// Found). Selecting it shows the check results dashboard of the customer.
    /// </summary>
    public class MonCustomerTreeItemViewModel : MonDashboardParentTreeItemViewModel
    {
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;

        public MonCustomerTreeItemViewModel(IEventAggregator eventAggregator, ICustomerSiteService customerSiteService, IMessageManager messageManager) : base(eventAggregator)
        {
            _customerSiteService = customerSiteService;
            _messageManager = messageManager;
            Image = new BitmapImage(ResourceLinks.Customer);
        }

        public override string DisplayText => Customer.Name;

        public CustomerPreviewDTO Customer { get; private set; }

        protected override List<int> CustomerI3Ds => Customer.I3D.ObjectToList();

        public MonCustomerTreeItemViewModel Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
            return this;
        }

        /// <summary>
        /// Builds the children; callers clear Children before a reload.
        /// </summary>
        public override async Task LoadData()
        {
            if (Features.SiteLogic)
            {
                var customerSitesResult = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter
                {
                    CustomerI3Ds = Customer.I3D.ObjectToList()
                });

                if (customerSitesResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, Environment.NewLine, customerSitesResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
                else
                {
                    foreach (var siteDto in customerSitesResult.Data.OrderBy(site => site.Name))
                    {
                        Children.Add(IoC.Get<MonCustomerSiteTreeItemViewModel>().Initialize(new CustomerSite(siteDto)));
                    }
                }
            }

            Children.Add(IoC.Get<MonLostAndFoundTreeItemViewModel>().Initialize(Customer.I3D));

            await base.LoadData();
        }
    }
}
