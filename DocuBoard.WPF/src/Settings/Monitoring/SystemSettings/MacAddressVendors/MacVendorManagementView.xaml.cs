/*
 * Code-behind for the MAC vendor management user control. Its constructor only loads the
 * XAML-defined layout through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MacAddressVendors
{
    /// <summary>
    /// Interaktionslogik für MacVendorManagementView.xaml
    /// </summary>
    public partial class MacVendorManagementView : UserControl
    {
        public MacVendorManagementView()
        {
            InitializeComponent();
        }
    }
}
