/*
 * Pairs a deployable job DTO with a bindable list of its packages; both properties are set only in
 * the constructor.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithAgent.Entity;

public class DeployableJob
{
    public DeployableJob(PatchManagementDeployableJobDTO job)
    {
        Job = job;
        // Starts empty; callers fill it after construction.
        Software = new BindableCollection<DeployablePackage>();
    }

    public PatchManagementDeployableJobDTO Job { get; private set; }
    public BindableCollection<DeployablePackage> Software { get; private set; }
}
