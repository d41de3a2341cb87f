/*
 * Code-behind for the backup settings user control; its constructor only builds the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Backups
{
    /// <summary>
    /// Interaktionslogik für BackupSettingsView.xaml
    /// </summary>
    public partial class BackupSettingsView : UserControl
    {
        public BackupSettingsView()
        {
            InitializeComponent();
        }
    }
}
