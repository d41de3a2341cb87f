namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementLocalGroupDTO
    {
        public AssetManagementLocalGroupDTO(object asset)
        {
            // TODO asset
        }

        public int DeviceI3D { get; set; }

        public int I3D { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Sid { get; set; }

        public object CreateModelObject()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
