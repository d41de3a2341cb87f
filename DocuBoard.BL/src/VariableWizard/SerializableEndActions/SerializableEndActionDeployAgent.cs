/*
 * Extends the base end action with everything an agent deployment needs: the target devices, the
 * agent installation configuration and the EULA acceptance data. All three are serialized as data
 * members with the inherited ones.
 */
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Eula;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.ZenvirixAgent;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.SerializableEndActions;

[DataContract]
public class SerializableEndActionDeployAgent : SerializableEndAction
{
  /// <summary>
  /// No initializer is given, so this list stays null until a caller assigns it.
  /// </summary>
  [DataMember]
  public List<DeploymentDevice> DeploymentDevices { get; set; }

  [DataMember]
  public ZenvirixAgentInstallationConfigurationWizardData InstallationConfigurationWizardData { get; set; }

  [DataMember]
  public AcceptEulaWizardData EulaInfo { get; set; }
}
