/*
 * Code-behind for the remote connectivity settings control; its constructor only loads the layout
 * defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.RemoteConnectivity
{
    /// <summary>
    /// Interaction logic for RemoteConnectivitySettingsView.xaml
    /// </summary>
    public partial class RemoteConnectivitySettingsView : UserControl
    {
        public RemoteConnectivitySettingsView()
        {
            InitializeComponent();
        }
    }
}
