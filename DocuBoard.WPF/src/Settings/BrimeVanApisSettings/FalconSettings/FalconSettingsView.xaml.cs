/*
 * Code-behind for the Falcon settings user control; its constructor only loads the layout defined
 * in XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.FalconSettings
{
    public partial class FalconSettingsView : UserControl
    {
        public FalconSettingsView()
        {
            InitializeComponent();
        }
    }
}
