namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotTypDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
