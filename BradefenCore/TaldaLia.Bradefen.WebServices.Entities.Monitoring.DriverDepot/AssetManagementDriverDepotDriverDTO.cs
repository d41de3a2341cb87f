namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotDriverDTO
    {
        public int CategoryI3D { get; set; }

        public object CreatedBy { get; set; }

        public int DefaultVersionI3D { get; set; }

        public string Description { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
