/*
 * Code-behind for a WPF user control that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings
{
    public partial class BrimeVanApisSettingsView : UserControl
    {
        public BrimeVanApisSettingsView()
        {
            InitializeComponent();
        }
    }
}
