namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotOperatingSystemFilter
    {
        public object OperatingSystems { get; set; }
    }
}
