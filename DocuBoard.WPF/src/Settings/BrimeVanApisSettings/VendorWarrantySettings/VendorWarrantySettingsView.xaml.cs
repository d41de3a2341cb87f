/*
 * Code-behind for the vendor warranty settings control; its constructor only loads the layout
 * defined in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.VendorWarrantySettings
{
    public partial class VendorWarrantySettingsView : UserControl
    {
        public VendorWarrantySettingsView()
        {
            InitializeComponent();
        }
    }
}
