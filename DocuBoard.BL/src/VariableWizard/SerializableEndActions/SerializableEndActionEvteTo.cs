using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.EvteTo;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

/// <summary>
/// End action that carries the EvteTo inventory.
/// </summary>
[DataContract]
public class SerializableEndActionEvteTo : SerializableEndAction
{
  [DataMember]
  public EvteToInventoryWizardData Data { get; set; }
}
