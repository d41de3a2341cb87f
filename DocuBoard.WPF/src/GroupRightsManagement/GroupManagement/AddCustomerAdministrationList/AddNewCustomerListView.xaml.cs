/*
 * Code-behind for the new customer list view; its constructor only builds the control tree
 * declared in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddCustomerAdministrationList
{
    /// <summary>
    /// Interaction logic for AddNewCustomerListView.xaml
    /// </summary>
    public partial class AddNewCustomerListView : UserControl
    {
        public AddNewCustomerListView()
        {
            InitializeComponent();
        }
    }
}
