/*
 * Code-behind for the add-devices view; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AddDevicesToCustomerSite
{
    public partial class AddDevicesToCustomerSiteView : UserControl
    {
        public AddDevicesToCustomerSiteView()
        {
            InitializeComponent();
        }
    }
}
