/*
 * Extends the base end action with Mac inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.MacInventory;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionMac: SerializableEndAction
{
  [DataMember]
  public MacInventoryWizardData Data { get; set; }
}
