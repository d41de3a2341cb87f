/*
 * Extends the base end action with DNS inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionDNS : SerializableEndAction
{
  [DataMember]
  public DNSInventoryWizardData DNSData { get; set; }
}
