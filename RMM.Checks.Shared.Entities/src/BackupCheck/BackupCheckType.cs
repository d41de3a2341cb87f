/*
 * Backup product kind; VeeamV11, Arcserve and DataProtectionManager are aliases for values 0, 1
 * and 2.
 */
namespace RMM.Checks.Shared.Entities.BackupCheck
{
    public enum BackupCheckType
    {
        Veeam = 0,
        ArcserveUDP = 1,
        RmmBackup = 2,
        Veeam12 = 3,
        WindowsBackup = 4,
        VeeamV11 = Veeam,
        Arcserve = ArcserveUDP,
        DataProtectionManager = RmmBackup,
    }
}
