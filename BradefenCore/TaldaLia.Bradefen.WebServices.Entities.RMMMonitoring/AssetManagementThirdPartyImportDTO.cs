using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class AssetManagementThirdPartyImportDTO
    {
        public string Configuration { get; set; }

        public int DeviceI3D { get; set; }

        public AssetManagementThirdPartyImportType Type { get; set; }

        public AssetManagementThirdPartyImportTypeSpecification TypeSpezification { get; set; }
    }
}
