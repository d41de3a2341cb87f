/*
 * Carries one deployable job template through the variable wizard as wizard data.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    public class ConvertJobTemplateToJobWizardData : IHaveVariableWizardData
    {
        /// <summary>
        /// The setter is private, so only the constructor assigns it, and the job reference is kept
        /// as given.
        /// </summary>
        public PatchManagementDeployableJobDTO JobTemplate { get; private set; }

        public ConvertJobTemplateToJobWizardData(PatchManagementDeployableJobDTO jobTemplate)
        {
            JobTemplate = jobTemplate;
        }
    }
}
