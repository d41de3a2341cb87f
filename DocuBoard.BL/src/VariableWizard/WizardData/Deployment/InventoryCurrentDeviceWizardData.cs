/*
 * Data contract wizard data naming the deployment version device currently being handled.
 */
using System.Runtime.Serialization;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    [DataContract]
    public class InventoryCurrentDeviceWizardData : IHaveVariableWizardData
    {
        public InventoryCurrentDeviceWizardData(DeploymentVersionDevice device)
        {
            Device = device;
        }

        /// <summary>
        /// Get-only and set once in the constructor; DataMember includes it when the class is
        /// serialized by data contract.
        /// </summary>
        [DataMember]
        public DeploymentVersionDevice Device { get; }
    }
}
