/*
 * Holds an update-stage version and an agent update version side by side; as a mutable struct each
 * copy is independent, and its text form shows only the agent update version, or empty when that
 * is null.
 */
using System;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement
{
    public struct AgentUpdateVersionPair
    {
        public AgentUpdateVersionPair(Version updateStageVersion, Version agentUpdateVersion)
        {
            UpdateStageVersion = updateStageVersion;
            AgentUpdateVersion = agentUpdateVersion;
        }

        public Version UpdateStageVersion { get; set; }
        
        public Version AgentUpdateVersion { get; set; }

        public override string ToString()
        {
            return AgentUpdateVersion?.ToString() ?? string.Empty;
        }
    }
}
