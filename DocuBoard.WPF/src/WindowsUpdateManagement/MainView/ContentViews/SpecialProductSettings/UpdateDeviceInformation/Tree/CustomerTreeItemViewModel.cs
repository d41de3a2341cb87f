/*
 * Wraps a customer preview record as a navigation tree node that shows a customer icon and the
 * customer's name. Initialize stores the record and returns the same instance, so creation and
 * setup can be chained. CustomerName and DisplayText read through to that record, so Customer must
 * be set before either is read.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;


namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree
{
    public class CustomerTreeItemViewModel : TreeItemViewModel
    {
        #region Bindings

        private CustomerPreviewDTO _customer;

        #endregion

        #region Init

        public CustomerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            // The icon is fixed at construction, so every customer node shows the same image
            // whichever record it later holds.
            Image = new BitmapImage(ResourceLinks.Customer);
        }

        #endregion

        #region Getter and Setter

        public CustomerPreviewDTO Customer
        {
            get { return _customer; }
            set
            {
                // Skips the assignment and the change notification when the new value equals the
                // current one.
                if (Equals(value, _customer)) return;
                _customer = value;
                NotifyOfPropertyChange(() => Customer);
            }
        }


        public string CustomerName
        {
            get { return Customer.Name; }
            // Writes go into the record itself; both names are notified because DisplayText is
            // derived from CustomerName.
            set
            {
                Customer.Name = value;
                NotifyOfPropertyChange(() => CustomerName);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }


        #endregion

        #region Overrides of TreeItemViewModel

        public override string DisplayText
        {
            get
            {
                return CustomerName;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Functions, which initializes the EntityTreeItem
        /// </summary>
        /// <param name="customer">Customer, which is represented by the TreeItem</param>
        /// <returns>This instance with initialized values</returns>
        public CustomerTreeItemViewModel Initialize(CustomerPreviewDTO customer)
        {
            Customer = customer;
            return this;
        }
        #endregion
    }
}
