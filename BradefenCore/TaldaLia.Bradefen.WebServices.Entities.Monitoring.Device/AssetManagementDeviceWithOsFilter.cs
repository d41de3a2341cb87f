namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementDeviceWithOsFilter
    {
        public object I3Ds { get; set; }
    }
}
