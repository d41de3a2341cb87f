/*
 * Holds the deployment devices picked in a domain deployment wizard. It keeps the caller's list
 * itself, so later edits to that list show here.
 */
using System.Collections.Generic;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.Domain
{
    public class DeploymentWithDomainDevicesWizardData : IHaveVariableWizardData
    {
        public DeploymentWithDomainDevicesWizardData(List<DeploymentDevice> devices)
        {
            Devices = devices;
        }

        public List<DeploymentDevice> Devices { get; private set; }
    }
}
