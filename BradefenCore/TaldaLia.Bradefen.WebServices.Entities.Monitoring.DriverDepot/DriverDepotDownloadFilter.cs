namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public enum DriverDepotDownloadFilter
    {
        ShowAll,
        BasedOnDevice
    }
}
