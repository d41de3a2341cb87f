namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementLocalGroupDTO
    {
        public AssetManagementLocalGroupDTO(object asset)
        {
            Asset = asset;
        }

        public object Asset { get; set; }

        public int DeviceI3D { get; set; }

        public int I3D { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Sid { get; set; }

    }
}
