namespace RMM.Agent.Shared
{
    /// <summary>
    /// Whether AgentApiClient is connected to the local agent API; a new client starts disconnected.
    /// </summary>
    public enum AgentApiConnectionState
    {
        Disconnected,
        Connected
    }
}
