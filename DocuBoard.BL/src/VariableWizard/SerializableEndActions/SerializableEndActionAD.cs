/*
 * Extends the base end action with an Active Directory filter. The filter is serialized as a data
 * member together with the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionAD : SerializableEndAction
{
  [DataMember]
  public ActiveDirectoryFilterWizardData AdFilter { get; set; }
}
