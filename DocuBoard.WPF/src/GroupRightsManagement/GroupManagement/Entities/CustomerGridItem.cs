/*
 * Grid row for one customer in a customer list: IsChecked marks membership, and the two ids come
 * from an existing assignment row.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities
{
    public class CustomerGridItem : PropertyChangedBase
    {
        private CustomerPreviewDTO _customer;
        private bool _isChecked;
        private int _i3d;
        private int _customerListI3D;

        /// <summary>
        /// Used for customers without an assignment row, so I3D and CustomerListI3D stay 0.
        /// </summary>
        public CustomerGridItem(CustomerPreviewDTO customer, bool isChecked)
        {
            Customer = customer;
            IsChecked = isChecked;
        }

        public CustomerGridItem(int i3d, int customerListI3D, CustomerPreviewDTO customer, bool isChecked)
        {
            I3D = i3d;
            CustomerListI3D = customerListI3D;
            Customer = customer;
            IsChecked = isChecked;
        }

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set => Set(ref _customer, value);
        }

        public int CustomerListI3D
        {
            get => _customerListI3D;
            set => Set(ref _customerListI3D, value);
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }
        public AppGroupCustomerAssignmentDTO ToDto()
        {
            // Exports only the list id and customer id, leaving out I3D and IsChecked. Customer
            // must be non-null, or reading its I3D throws.
            return new AppGroupCustomerAssignmentDTO {AppGroupListI3D = CustomerListI3D, CustomerI3D = Customer.I3D };
        }
    }
}
