/*
 * Extends the base end action with current-device inventory data, serialized together with the
 * inherited members.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

using General;
using WizardData.Deployment;

[DataContract]
public class SerializableEndActionAntivirus : SerializableEndAction
{
  [DataMember]
  public InventoryCurrentDeviceWizardData Device { get; set; }
}
