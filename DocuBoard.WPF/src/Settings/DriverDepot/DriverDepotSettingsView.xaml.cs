/*
 * Code-behind for the driver depot settings view; its constructor only loads the XAML-defined
 * layout through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.DriverDepot
{
    /// <summary>
    /// Interaction logic for DriverDepotSettingsView.xaml
    /// </summary>
    public partial class DriverDepotSettingsView : UserControl
    {
        public DriverDepotSettingsView()
        {
            InitializeComponent();
        }
    }
}
