namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementExcludedWindowsServiceDTO
    {
        public int I3D { get; set; }

        public string ServiceName { get; set; }
    }
}
