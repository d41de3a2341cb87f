/*
 * Code-behind for the Ixvivo settings user control; its constructor only loads the layout defined
 * in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.IxvivoSettings
{
    public partial class IxvivoSettingsView : UserControl
    {
        public IxvivoSettingsView()
        {
            InitializeComponent();
        }
    }
}
