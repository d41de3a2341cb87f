namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementDeviceWithOsDTO
    {
        public string DeviceClass { get; set; }

        public int I3D { get; set; }

        public System.Collections.Generic.List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSDTO> ReportedOsList { get; set; }

        public string ShortName { get; set; }
    }
}
