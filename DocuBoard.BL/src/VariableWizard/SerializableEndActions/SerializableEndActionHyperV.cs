/*
 * Extends the base end action with Hyper-V inventory data. It is serialized as an extra data
 * member beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.HyperV;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionHyperV : SerializableEndAction
{
  [DataMember]
  public HypervInventoryWizardData Data { get; set; }
}
