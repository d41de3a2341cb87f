/*
 * Code-behind for the Microsoft patch management settings user control. Its constructor only calls
 * InitializeComponent to build the layout defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MicrosoftPachmanagement
{
    /// <summary>
    /// Interaktionslogik für MicrosoftPatchManagementSettingsView.xaml
    /// </summary>
    public partial class MicrosoftPatchManagementSettingsView : UserControl
    {
        public MicrosoftPatchManagementSettingsView()
        {
            this.InitializeComponent();
        }
    }
}
