namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADUserToGroupDTO
    {
        public int GroupI3D { get; set; }

        public int UserI3D { get; set; }
    }
}
