/*
 * Code-behind for the backup check edit view: builds its XAML controls, then gives keyboard focus
 * to WarningEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.MsBackupCheck
{
    /// <summary>
    /// Interaktionslogik für MonMsBackupCheckEditView.xaml
    /// </summary>
    public partial class MonMsBackupCheckEditView : UserControl
    {
        public MonMsBackupCheckEditView()
        {
            InitializeComponent();
            WarningEdit.Focus();
        }
    }
}
