namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementLocalGroupAssignedDTO
    {
        public AssetManagementLocalGroupAssignedDTO(object asset)
        {
            // TODO asset
        }

        public int ID { get; set; }

        public int LocalGroupI3D { get; set; }

        public string Sid { get; set; }

        public object Type { get; set; }

        public object CreateModelObject()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
