using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList
{
    /// <summary>
    /// Dalrotia state of one device; ModuleInfo is null when no configuration was found.
    /// </summary>
    public class AssetManagementDeviceDalrotiaInformation
    {
        public AssetManagementDalrotiaDeviceInformationDTO Infos { get; set; }
        public AssetManagementDalrotiaConfigurationOverviewDTO ModuleInfo { get; set; }
    }
}
