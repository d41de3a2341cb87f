using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CustomDevices
{
    public partial class CustomDeviceManagementView : UserControl { public CustomDeviceManagementView() { InitializeComponent(); } }
}
