namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ErrorHandling
{
    public class MonitoringNetworkDevicesDashboardOverviewDTO
    {
    }
}
