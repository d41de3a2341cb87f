/*
 * Holds one backup snapshot for the restore dialog: when it ran, its snapshot id and the
 * destination it is stored in. All three values can still be changed after construction.
 */
using System;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.RmmBackupRestore;

public class RmmBackupRestoreModel
{
    public RmmBackupRestoreModel(DateTime lastExecuted, string snapshotId, string destinationGuid)
    {
        LastExecuted = lastExecuted;
        SnapshotId = snapshotId;
        DestinationGuid = destinationGuid;
    }

    public DateTime LastExecuted { get; set; }

    public string SnapshotId { get; set; }

    public string DestinationGuid { get; set; }
}
