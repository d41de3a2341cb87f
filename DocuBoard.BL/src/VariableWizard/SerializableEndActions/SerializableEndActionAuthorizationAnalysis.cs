/*
 * Extends the base end action with authorization analysis wizard data. It is serialized as one
 * extra data member next to the inherited customer, credentials and site.
 */
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.AuthorizationAnalysis;
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionAuthorizationAnalysis : SerializableEndAction
{
  [DataMember]
  public AuthorizationAnalysisWizardData Data { get; set; }
}
