/*
 * Extends the base end action with Windows inventory data, held as the selected devices. It is
 * serialized beside the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionWindows : SerializableEndAction
{
  [DataMember]
  public WindowsInventoryWizardData SelectedDevices { get; set; }
}
