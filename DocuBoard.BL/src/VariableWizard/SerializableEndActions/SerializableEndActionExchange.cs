/*
 * Extends the base end action with Exchange inventory data. It is serialized as an extra data
 * member beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Exchange;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionExchange : SerializableEndAction
{
  [DataMember]
  public ExchangeInventoryWizardData ExchangeData { get; set; }
}
