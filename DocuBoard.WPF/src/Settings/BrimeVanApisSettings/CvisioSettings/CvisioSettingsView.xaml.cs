/*
 * Code-behind for the Cvisio settings user control; its constructor only loads the layout defined
 * in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.CvisioSettings
{
    public partial class CvisioSettingsView : UserControl
    {
        public CvisioSettingsView()
        {
            InitializeComponent();
        }
    }
}
