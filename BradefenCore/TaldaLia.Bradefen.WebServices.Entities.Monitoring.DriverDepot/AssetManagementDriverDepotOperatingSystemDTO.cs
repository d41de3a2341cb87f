namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotOperatingSystemDTO
    {
        public string Architecture { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
