/*
 * Selects a BitLocker action; ActivateBitlocker is value 0, so an unset field of this type means
 * activate.
 */
namespace DocuBoard.Contracts.Windows.Bitlocker
{
    public enum BitlockerManagementExecutionType
    {
        ActivateBitlocker,
        DeactivateBitlocker,
        Lock,
        Unlock
    }
}
