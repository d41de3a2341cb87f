namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementLoginFailedCheckDTO
    {
        public int Error { get; set; }

        public int I3D { get; set; }

        public int Warning { get; set; }
    }
}
