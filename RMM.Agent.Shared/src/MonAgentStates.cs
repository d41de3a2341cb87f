namespace RMM.Agent.Shared
{
    /// <summary>
    /// Agent states as the server reports them in text.
    /// </summary>
    public static class MonAgentStates
    {
        public const string NoSignalReceived = "NoSignalReceived";
        public const string Offline = "Offline";
    }
}
