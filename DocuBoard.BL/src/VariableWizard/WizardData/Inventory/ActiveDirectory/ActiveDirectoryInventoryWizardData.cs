/*
 * Holds a single flag telling whether Active Directory is to be inventoried.
 */
namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.ActiveDirectory
{
    public class
        ActiveDirectoryInventoryWizardData : IHaveVariableWizardData
    {
        /// <summary>
        /// Only the constructor sets it, because there is no setter.
        /// </summary>
        public bool InventoryActiveDirectory { get; }

        public ActiveDirectoryInventoryWizardData(bool inventoryActiveDirectory)
        {
            InventoryActiveDirectory = inventoryActiveDirectory;
        }
    }
}
