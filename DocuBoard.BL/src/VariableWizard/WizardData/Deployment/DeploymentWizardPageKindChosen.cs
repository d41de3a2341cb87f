namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    /// <summary>
    /// The kind of installation chosen in the deployment wizard; the page chain after the choice
    /// follows it.
    /// </summary>
    public class DeploymentWizardPageKindChosen : IHaveVariableWizardData
    {
        public DeploymentWizardPageKindChosen(DeploymentInstallationKind installationKind)
        {
            InstallationKind = installationKind;
        }

        public DeploymentInstallationKind InstallationKind { get; }
    }
}
