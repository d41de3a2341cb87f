/*
 * Extends the base end action with Linux inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionLinux: SerializableEndAction
{
  [DataMember]
  public LinuxInventoryWizardData Data { get; set; }
}
