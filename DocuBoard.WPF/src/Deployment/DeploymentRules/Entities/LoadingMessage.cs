namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities
{
    /// <summary>
    /// One running load or save step of the deployment rule configuration; the first one listed is shown.
    /// </summary>
    public class LoadingMessage
    {
        public LoadingMessage(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
