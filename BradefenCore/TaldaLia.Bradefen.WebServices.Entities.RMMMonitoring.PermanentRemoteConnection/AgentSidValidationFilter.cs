namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.PermanentRemoteConnection
{
    public class AgentSidValidationFilter
    {
    }
}
