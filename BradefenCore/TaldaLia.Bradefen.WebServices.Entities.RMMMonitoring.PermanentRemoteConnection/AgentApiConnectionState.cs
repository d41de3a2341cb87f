namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.PermanentRemoteConnection
{
    public enum AgentApiConnectionState
    {
        Disconnected,
        Connected
    }
}
