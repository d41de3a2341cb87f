/*
 * Base class for customer-level tree items: a derived item calls AddCustomerBaseTreeItems to
 * attach a domain node scoped to a customer and, optionally, to one of its sites.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;

public abstract class CustomerBaseTreeItemViewModel : TreeItemViewModel
{
    protected CustomerBaseTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
    }

    /// <summary>
    /// A null site id scopes the domain node to the whole customer. Each call adds one more domain
    /// node.
    /// </summary>
    protected void AddCustomerBaseTreeItems(int customerI3D, int? customerSiteI3D = null)
    {
        DomainTreeItemViewModel domainTreeItemViewModel = IoC.Get<DomainTreeItemViewModel>();
        domainTreeItemViewModel.Initialize(customerI3D, customerSiteI3D);
        Children.Add(domainTreeItemViewModel);
    }
}
