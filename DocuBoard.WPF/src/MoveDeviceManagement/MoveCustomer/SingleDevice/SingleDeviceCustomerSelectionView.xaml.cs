/*
 * Code-behind for the single-device customer selection control, which only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.MoveDeviceManagement.MoveCustomer.SingleDevice
{
    public partial class SingleDeviceCustomerSelectionView : UserControl
    {
        public SingleDeviceCustomerSelectionView()
        {
            InitializeComponent();
        }
    }
}
