namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed
{
    public enum SupRemoStatus
    {
        InvalidConfiguration,
        SupRemoNotInstalled,
        ProtocolNotEnabled,
        Ok
    }
}
