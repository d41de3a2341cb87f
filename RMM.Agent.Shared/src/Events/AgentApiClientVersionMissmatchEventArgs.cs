using System;

namespace RMM.Agent.Shared.Events;

/// <summary>
/// The agent api client eventargs for reporting version missmatch
/// </summary>
public class AgentApiClientVersionMissmatchEventArgs : EventArgs
{
    /// <summary>
    /// Gets the version from the agent
    /// </summary>
    public Version AgentVersion { get; set; }

    /// <summary>
    /// Gets the version of the related server application
    /// </summary>
    public Version ApplicationVersion { get; set; }
}
