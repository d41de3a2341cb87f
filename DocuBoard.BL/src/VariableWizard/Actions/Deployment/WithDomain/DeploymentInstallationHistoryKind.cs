namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public enum DeploymentInstallationHistoryKind
    {
        Install
    }
}
