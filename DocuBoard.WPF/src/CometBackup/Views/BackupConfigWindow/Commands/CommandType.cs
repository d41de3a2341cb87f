/*
 * Marks when a backup command runs: before the task, after the disk snapshot, or after the task.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands
{
    public enum CommandType
    {
        BeforeTask,
        AfterDiskSnapshot,
        AfterTask
    }
}
