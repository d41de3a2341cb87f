namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotDownloadFilter
    {
        public static DriverDepotDownloadFilter BasedOnDevice { get; set; }

        public static DriverDepotDownloadFilter ShowAll { get; set; }
    }
}
