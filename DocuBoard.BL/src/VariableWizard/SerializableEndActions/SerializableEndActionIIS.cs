/*
 * Extends the base end action with IIS inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.IIS;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionIIS : SerializableEndAction
{
  [DataMember]
  public IISInventoryWizardData Data { get; set; }
}
