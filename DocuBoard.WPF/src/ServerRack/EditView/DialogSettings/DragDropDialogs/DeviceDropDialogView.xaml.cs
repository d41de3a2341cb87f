/*
 * Code-behind for the device drop dialog, which only loads its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    /// <summary>
    /// Interaction logic for DeviceDropDialogView.xaml
    /// </summary>
    public partial class DeviceDropDialogView : UserControl
    {
        public DeviceDropDialogView()
        {
            InitializeComponent();
        }
    }
}
