namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotModelDTO
    {
        public int I3D { get; set; }

        public object Manufacturer { get; set; }

        public string Model { get; set; }
    }
}
