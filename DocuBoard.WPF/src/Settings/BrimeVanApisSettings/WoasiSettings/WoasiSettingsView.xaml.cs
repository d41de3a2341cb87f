/*
 * Code-behind for a WPF user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.WoasiSettings
{
    public partial class WoasiSettingsView : UserControl
    {
        public WoasiSettingsView()
        {
            InitializeComponent();
        }
    }
}
