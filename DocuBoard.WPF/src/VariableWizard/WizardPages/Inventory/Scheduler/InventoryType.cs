namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler
{
    /// <summary>
    /// When the inventory of the wizard runs: now, delayed or regularly as a scheduled task, or both.
    /// </summary>
    public enum InventoryType
    {
        InventoryNow,
        InventoryNowAndDelayed,
        InventoryDelayed
    }
}
