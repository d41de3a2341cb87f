namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public enum DriverDepotManagementDataFilter
    {
        WithData,
        WithoutData
    }
}
