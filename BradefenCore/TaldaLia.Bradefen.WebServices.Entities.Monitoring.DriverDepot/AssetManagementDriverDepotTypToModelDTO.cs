namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotTypToModelDTO
    {
        public int ModelI3D { get; set; }

        public int TypI3D { get; set; }
    }
}
