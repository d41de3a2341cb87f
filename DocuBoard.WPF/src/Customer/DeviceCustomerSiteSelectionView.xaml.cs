/*
 * Code-behind for a user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Customer
{
    public partial class DeviceCustomerSiteSelectionView : UserControl
    {
        public DeviceCustomerSiteSelectionView()
        {
            InitializeComponent();
        }
    }
}
