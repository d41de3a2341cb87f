namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AssetManagementThirdPartyImportDTO
    {
        public string Configuration { get; set; }

        public int DeviceI3D { get; set; }

        public object Type { get; set; }

        public object TypeSpezification { get; set; }
    }
}
