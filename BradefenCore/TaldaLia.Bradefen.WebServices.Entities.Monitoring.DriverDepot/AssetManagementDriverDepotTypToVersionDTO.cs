namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotTypToVersionDTO
    {
        public int TypI3D { get; set; }

        public int VersionI3D { get; set; }
    }
}
