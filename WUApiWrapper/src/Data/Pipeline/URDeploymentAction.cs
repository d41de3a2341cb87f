namespace WUApiWrapper.Data.Pipeline
{
    /// <summary>
    /// Deployment action term of a search query; All is written as "*", the others by name.
    /// </summary>
    public enum URDeploymentAction
    {
        All,
        Installation,
        Uninstallation
    }
}
