namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementLoginFailedCheckDTO
    {
        public int I3D { get; set; }
    }
}
