namespace DocuBoard.BL.VariableWizard.WizardData.Deployment
{
    /// <summary>
    /// How the deployment wizard installs software: by the customer's rules, new packages, the agent, or a plain deployment.
    /// </summary>
    public enum DeploymentInstallationKind
    {
        RuleBased,
        NewPackages,
        ZenvirixAgent,
        Deployment
    }
}
