/*
 * Wraps the deployment devices loaded for the wizard as wizard data.
 */
using System.Collections.Generic;
using System.Linq;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class DeploymentDevicesLoadedData : IHaveVariableWizardData
    {
        public List<DeploymentDevice> Devices { get; }

        public DeploymentDevicesLoadedData(IList<DeploymentDevice> devices)
        {
            // ToList builds a new list, so later changes to the caller's list do not reach
            // Devices, and a null argument throws.
            Devices = devices.ToList();
        }
    }
}
