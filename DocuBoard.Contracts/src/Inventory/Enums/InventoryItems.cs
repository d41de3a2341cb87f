/*
 * Fifteen inventory items numbered 0 to 14; inserting a member shifts every later value, for
 * example AcronisBackup from 14.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum InventoryItems
    {
        CustomerSelection,
        ActiveDirectoryLogin,
        ActiveDirectory,
        WindowsSystems,
        DHCP,
        SnmpSystems,
        SqlServer,
        DNS,
        VeeamBackup,
        SymantecBackup,
        ArcserveBackup,
        EvteTo,
        HyperV,
        IIS,
        AcronisBackup
    }
}
