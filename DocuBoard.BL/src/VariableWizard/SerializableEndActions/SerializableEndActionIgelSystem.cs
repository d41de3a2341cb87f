/*
 * Extends the base end action with Igel inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Igel;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionIgelSystem : SerializableEndAction
{
  [DataMember]
  public IgelInventoryWizardData IgelInventoryWizardData { get; set; }
}
