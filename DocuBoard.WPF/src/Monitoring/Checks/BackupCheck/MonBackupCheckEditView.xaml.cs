/*
 * Builds the backup-check edit form and puts keyboard focus on its GUID field.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.BackupCheck;

public partial class MonBackupCheckEditView : UserControl
{
    public MonBackupCheckEditView()
    {
        InitializeComponent();
        GuidEdit.Focus();
    }
}
