namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView
{
    /// <summary>
    /// The group filter shown in the deployment group view.
    /// </summary>
    public enum DeploymentGroupViewType
    {
        None,
        ActiveDirectory,
        OrganizaionalUnit
    }
}
