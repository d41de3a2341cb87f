/*
 * Bundles the inputs of a new deployment wizard: target devices, the job DTO, the DeploymentOus
 * value and the selected packages. The job, DeploymentOus and packages are fixed at construction.
 * InstallationKind and DeploymentDevices can still be replaced later.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using System.Collections.Generic;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard
{
    public class NewDeploymentWizardData : IHaveVariableWizardData
    {
        public NewDeploymentWizardData(List<DeploymentDevice> deploymentDevices, PatchManagementDeployableJobDTO job, DeploymentOus ous, List<DeployablePackage> selectedDeployablePackages)
        {
            DeploymentDevices = deploymentDevices;
            Job = job;
            DeploymentOus = ous;
            SelectedDeployablePackages = selectedDeployablePackages;
        }

        public List<DeployablePackage> SelectedDeployablePackages { get; }

        public PatchManagementDeployableJobDTO Job { get; }

        public DeploymentInstallationKind InstallationKind { get; set; }

        public List<DeploymentDevice> DeploymentDevices { get; set; }

        public DeploymentOus DeploymentOus { get; }
    }
}
