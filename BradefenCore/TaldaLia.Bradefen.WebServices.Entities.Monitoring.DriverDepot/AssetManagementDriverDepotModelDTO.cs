namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotModelDTO
    {
        public int I3D { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }
    }
}
