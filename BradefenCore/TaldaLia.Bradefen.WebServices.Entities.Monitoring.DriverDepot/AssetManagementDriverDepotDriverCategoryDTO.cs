namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotDriverCategoryDTO
    {
        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
