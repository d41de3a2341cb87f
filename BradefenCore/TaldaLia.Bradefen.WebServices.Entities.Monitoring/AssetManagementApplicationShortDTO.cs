namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementApplicationShortDTO
    {
        public string DisplayName { get; set; }

        public bool Is64Bit { get; set; }

        public string Version { get; set; }
    }
}
