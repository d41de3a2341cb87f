/*
 * Extends the base end action with MS SQL inventory data, serialized together with the inherited
 * members.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

using General;
using WizardData.Inventory.MsSql;

[DataContract]
public class SerializableEndActionMsSql: SerializableEndAction
{
  [DataMember]
  public MsSqlInventoryWizardData Data { get; set; }
}
