/*
 * Code-behind for a settings user control; its constructor only loads the layout defined in XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.Bradefen
{
    public partial class BradefenSettingsView : UserControl
    {
        public BradefenSettingsView()
        {
            InitializeComponent();
        }
    }
}
