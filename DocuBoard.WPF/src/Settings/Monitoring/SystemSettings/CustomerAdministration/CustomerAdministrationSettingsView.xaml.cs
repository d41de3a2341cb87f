/*
 * Code-behind for a user control; the constructor only calls InitializeComponent to build the view
 * declared in the matching XAML file.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.CustomerAdministration
{
    /// <summary>
    /// Interaction logic for CustomerAdministrationSettingsView.xaml
    /// </summary>
    public partial class CustomerAdministrationSettingsView : UserControl
    {
        public CustomerAdministrationSettingsView()
        {
            InitializeComponent();
        }
    }
}
