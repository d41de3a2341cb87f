global using static DocuBoard.BL.VariableWizard.Actions.Inventory.InventoryLocalizationKeys;

namespace DocuBoard.BL.VariableWizard.Actions.Inventory
{
    /// <summary>
    /// Localization keys the inventory end actions name with nameof; each key is its own value.
    /// </summary>
    public static class InventoryLocalizationKeys
    {
        public const string Canceled = nameof(Canceled);
        public const string CanceledTooltip = nameof(CanceledTooltip);
        public const string InventoryAssetIisServerGathering = nameof(InventoryAssetIisServerGathering);
        public const string InventoryAssetIisServerGatheringTooltip = nameof(InventoryAssetIisServerGatheringTooltip);
        public const string InventoryAssetIisServerSaving = nameof(InventoryAssetIisServerSaving);
        public const string InventoryAssetIisServerSavingTooltip = nameof(InventoryAssetIisServerSavingTooltip);
        public const string InventoryIisServerDescription = nameof(InventoryIisServerDescription);
        public const string InventoryIisServerName = nameof(InventoryIisServerName);
        public const string InventoryIisSummary = nameof(InventoryIisSummary);
        public const string InventoryIisSummaryPlural = nameof(InventoryIisSummaryPlural);
        public const string InventoryLinuxNmapName = nameof(InventoryLinuxNmapName);
        public const string InventoryLinuxNmapNameDescription = nameof(InventoryLinuxNmapNameDescription);
        public const string InventoryLinuxNmapNameSummary = nameof(InventoryLinuxNmapNameSummary);
        public const string InventoryScanLinuxMachineWaitShort = nameof(InventoryScanLinuxMachineWaitShort);
        public const string InventoryScanLinuxMachines = nameof(InventoryScanLinuxMachines);
        public const string InventoryScanLinuxMachinesDescription = nameof(InventoryScanLinuxMachinesDescription);
        public const string InventoryScanWindowsMachines = nameof(InventoryScanWindowsMachines);
        public const string InventoryScanWindowsMachinesDescription = nameof(InventoryScanWindowsMachinesDescription);
        public const string InventorySqlServer = nameof(InventorySqlServer);
        public const string InventorySqlServerDescription = nameof(InventorySqlServerDescription);
        public const string InventorySqlServerName = nameof(InventorySqlServerName);
        public const string InventorySqlServerNameDescription = nameof(InventorySqlServerNameDescription);
        public const string InventorySqlServerPendingTooltip = nameof(InventorySqlServerPendingTooltip);
        public const string InventorySqlServerSummary = nameof(InventorySqlServerSummary);
        public const string InventorySqlServerSummaryPlural = nameof(InventorySqlServerSummaryPlural);
        public const string Ok = nameof(Ok);
        public const string OkTooltip = nameof(OkTooltip);
        public const string Pending = nameof(Pending);
    }
}
