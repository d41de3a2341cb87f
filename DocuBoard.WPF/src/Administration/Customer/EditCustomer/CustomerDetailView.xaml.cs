/*
 * Code-behind for a WPF user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Customer.EditCustomer
{
    public partial class CustomerDetailView : UserControl
    {
        public CustomerDetailView()
        {
            this.InitializeComponent();
        }
    }
}
