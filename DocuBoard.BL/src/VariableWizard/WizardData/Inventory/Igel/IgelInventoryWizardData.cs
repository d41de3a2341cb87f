/*
 * Lists the Igel servers to inventory, reusing the BackupDatabase type, and implements the action
 * data interface like the backup wizard data.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.Contracts.Backup;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.Igel
{
    [DataContract]
    public class IgelInventoryWizardData : IHaveVariableWizardActionData
    {
        public IgelInventoryWizardData(List<BackupDatabase> igelServerToInventory)
        {
            // The caller's list is stored as passed and cannot be replaced afterwards.
            IgelServerToInventory = igelServerToInventory;
        }

        [DataMember]
        public List<BackupDatabase> IgelServerToInventory { get; }
    }
}
