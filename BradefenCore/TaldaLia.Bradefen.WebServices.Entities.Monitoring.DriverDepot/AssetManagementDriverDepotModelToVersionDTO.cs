namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotModelToVersionDTO
    {
        public int ModelI3D { get; set; }

        public int VersionI3D { get; set; }
    }
}
