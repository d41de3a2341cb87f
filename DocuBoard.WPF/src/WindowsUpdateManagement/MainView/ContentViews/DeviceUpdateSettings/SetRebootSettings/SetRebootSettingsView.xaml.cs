/*
 * Code-behind whose constructor only calls InitializeComponent to build the control from its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings.SetRebootSettings
{
    public partial class SetRebootSettingsView : UserControl
    {
        public SetRebootSettingsView()
        {
            InitializeComponent();
        }
    }
}
