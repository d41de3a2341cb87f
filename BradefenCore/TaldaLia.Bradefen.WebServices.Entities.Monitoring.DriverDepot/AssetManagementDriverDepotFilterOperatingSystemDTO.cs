namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotFilterOperatingSystemDTO
    {
        public string Architecture { get; set; }

        public string Name { get; set; }
    }
}
