/*
 * Extends the base end action with DHCP inventory data. It is serialized as an extra data member
 * beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DHCP;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionDHCP : SerializableEndAction
{
  [DataMember]
  public DHCPInventoryWizardData DHCPData { get; set; }
}
