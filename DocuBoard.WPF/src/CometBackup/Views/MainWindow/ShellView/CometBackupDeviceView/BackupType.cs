/*
 * Lists the backup source kinds for a Comet Backup device. Values are numbered implicitly from
 * zero in declaration order.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public enum BackupType
    {
        FilesAndFolders,
        DiskImage,
        HyperV,
        MsSql,
        StdOut,
        MySql,
        SystemState,
        WindowsSystem,
        Exchange,
        VssWriter,
        MongoDb,
        O365,
        EvteTo,
    }
}
