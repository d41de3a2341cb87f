/*
 * Carries the backup servers to inventory and the supported backup product to use. Unlike most
 * wizard data here, it implements IHaveVariableWizardActionData rather than
 * IHaveVariableWizardData.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.Contracts.Backup;

namespace DocuBoard.BL.VariableWizard.WizardData.Inventory.BackupSystem
{
    [DataContract]
    public class BackupSystemInventoryWizardData : IHaveVariableWizardActionData
    {
        public BackupSystemInventoryWizardData(List<BackupDatabase> backupServerToInventory, SupportedBackupProducts backupProduct)
        {
            // The server list is stored by reference, not copied, and both values stay fixed after
            // construction.
            BackupServerToInventory = backupServerToInventory;
            BackupProduct = backupProduct;
        }

        [DataMember]
        public List<BackupDatabase> BackupServerToInventory { get; }
        [DataMember]
        public SupportedBackupProducts BackupProduct { get; }
    }
}
