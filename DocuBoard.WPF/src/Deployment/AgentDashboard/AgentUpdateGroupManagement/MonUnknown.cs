namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement
{
    /// <summary>
    /// Fixed texts of the agent update groups: the update channels, the search text that lists
    /// every customer, and the bracket that closes a copy's name.
    /// </summary>
    public static class MonUnknown
    {
        public const string AgentUpdateChannel = "stable";
        public const string AgentUpdateBetaChannel = "beta";
        public const string AgentUpdateNightlyChannel = "nightly";
        public const string UnknownDTO = "";
        public const string CloseBrackets = ")";
    }
}
