/*
 * Code-behind for the add-site dialog: it builds the XAML content, then puts keyboard focus on the
 * name field so the user can type at once.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Customer.CustomerSites
{
    /// <summary>
    ///     Interaktionslogik für AddCustomerSiteView.xaml
    /// </summary>
    public partial class AddCustomerSiteView : UserControl
    {
        public AddCustomerSiteView()
        {
            InitializeComponent();
            NameEdit.Focus();
        }
    }
}
