namespace Bradefen.Interfaces.Bitlocker
{
    /// <summary>
    /// A volume's BitLocker state as the inventory stores it.
    /// </summary>
    public enum AssetManagementBitlockerLockStatus
    {
        Unknown,
        Off,
        On,
        EncryptionInProcess,
        DecryptionInProcess,
        Suspended,
        Lock,
        LockOpen,
        LockClosed
    }
}
