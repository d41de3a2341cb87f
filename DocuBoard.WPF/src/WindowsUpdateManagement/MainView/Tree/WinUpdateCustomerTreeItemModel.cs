/*
 * Tree node for one customer. Initialize stores the preview DTO, and the shown text comes from the
 * customer's Name, or "-" when no customer is set or its name is null.
 */
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree
{
	public class WinUpdateCustomerTreeItemModel : TreeItemViewModel
	{
		private CustomerPreviewDTO _customer;
		private string _customerName;
		
		public WinUpdateCustomerTreeItemModel(IEventAggregator eventAggregator) : base(eventAggregator)
		{
			Image = new BitmapImage(ResourceLinks.Customer);
		}

		public CustomerPreviewDTO Customer
		{
			get => _customer;
			set => Set(ref _customer, value);
		}
		public string CustomerName
		{
			// Reads Customer, not _customerName, so the text follows the DTO that Initialize
			// stored.
			get => _customer?.Name ?? "-";
			set
			{
				Set(ref _customerName, value);
				// DisplayText only forwards CustomerName, so it is raised here as well.
				NotifyOfPropertyChange(() => DisplayText);
			} 
		}
		public override string DisplayText => CustomerName;
		
		public WinUpdateCustomerTreeItemModel Initialize(CustomerPreviewDTO customer)
		{
			Customer = customer;
			return this;
		}
	}
}
