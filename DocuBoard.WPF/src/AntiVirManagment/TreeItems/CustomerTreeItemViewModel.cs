/*
 * Tree node for a customer. It stores the customer record, forwards policies and assignments to
 * the base class's InitPolicy, and shows the customer's name.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

public class CustomerTreeItemViewModel : AntiVirBaseTreeItemViewModel
{
    private CustomerPreviewDTO _customer;

    public CustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Customer);
    }

    public CustomerPreviewDTO Customer
    {
        get { return _customer; }
        set { Set(ref _customer, value); }
    }

    /// <summary>
    /// The null check lets the node exist without a customer, in which case it shows the root
    /// constant instead.
    /// </summary>
    public override string DisplayText => Customer?.Name ?? DocuBoardConst.Root;

    public void Initialize(CustomerPreviewDTO customer, BindableCollection<AssetManagementAntivirusPolicy> policies = null, BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments = null)
    {
        Customer = customer;
        InitPolicy(policies, policyAssignments);
    }


    /// <summary>
    /// This class never sets the list, so it stays null until it is assigned from outside.
    /// </summary>
    public BindableCollection<AssetManagementDevicesOverviewDTO> Devices { get; set; }
}
