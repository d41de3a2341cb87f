namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// What a deployment does with a package version on a device.
    /// </summary>
    public enum DeploymentInstallationMode
    {
        NotSet,
        Install,
        Update,
        Remove
    }
}
