/*
 * Extends the base end action with backup system inventory data. It is serialized as one extra
 * data member beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.BackupSystem;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionBackupSystem : SerializableEndAction
{
  [DataMember]
  public BackupSystemInventoryWizardData BackupData { get; set; }
}
