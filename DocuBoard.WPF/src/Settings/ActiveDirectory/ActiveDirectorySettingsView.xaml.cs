/*
 * Code-behind for the Active Directory settings view; it only loads its XAML through
 * InitializeComponent and holds no logic.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.ActiveDirectory
{
    /// <summary>
    ///     Interaction logic for ActiveDirectorySettingsView.xaml
    /// </summary>
    public partial class ActiveDirectorySettingsView : UserControl
    {
        public ActiveDirectorySettingsView()
        {
            InitializeComponent();
        }
    }
}
