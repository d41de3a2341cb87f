/*
 * Extends the base end action with SNMP inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.SnmpInventory;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionSnmp : SerializableEndAction
{
  [DataMember]
  public SnmpInventoryWizardData Data { get; set; }
}
