namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DriverDepotManagementDataFilter
    {
        public static DriverDepotManagementDataFilter WithData { get; set; }

        public static DriverDepotManagementDataFilter WithoutData { get; set; }
    }
}
