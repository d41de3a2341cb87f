/*
 * Tells the wizard that the deployable job changed, carrying the new job.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class DeploymentWizardDeployableJobChanged : IHaveVariableWizardData
    {
        /// <summary>
        /// Unlike the template wrapper, this job has a public setter and can be replaced after
        /// construction.
        /// </summary>
        public PatchManagementDeployableJobDTO Job { get; set; }

        public DeploymentWizardDeployableJobChanged(PatchManagementDeployableJobDTO job)
        {
            Job = job;
        }
    }
}
