namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementDeviceShortDTO
    {
        public global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementApplicationShortDTO> ApplicationList { get; set; }

        public string DeviceClass { get; set; }

        public int I3D { get; set; }

        public bool? IsSystemCralwerInstalled { get; set; }

        public string ShortName { get; set; }
    }
}
