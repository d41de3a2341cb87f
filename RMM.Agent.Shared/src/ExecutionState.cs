namespace RMM.Agent.Shared
{
    /// <summary>
    /// What the agent was doing when it sent its heartbeat.
    /// </summary>
    public enum ExecutionState
    {
        Idle,
        Running
    }
}
