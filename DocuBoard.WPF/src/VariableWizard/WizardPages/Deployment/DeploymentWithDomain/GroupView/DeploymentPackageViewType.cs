namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView
{
    /// <summary>
    /// How the deployment pages list the devices: all of them, by device, or filtered by a group.
    /// </summary>
    public enum DeploymentPackageViewType
    {
        All,
        Device,
        Group
    }
}
