/*
 * Code-behind for the general settings view, which only builds the control tree defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.General
{
    /// <summary>
    /// Interaction logic for GeneralSettingsView.xaml
    /// </summary>
    public partial class GeneralSettingsView : UserControl
    {
        public GeneralSettingsView()
        {
            InitializeComponent();
        }
    }
}
