/*
 * Code-behind for the add-customer form that moves keyboard focus to the name field once the
 * layout loads.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Customer.AddCustomer
{
    public partial class AddCustomerView : UserControl
    {
        public AddCustomerView()
        {
            this.InitializeComponent();
            NameEdit.Focus();
        }
    }
}
