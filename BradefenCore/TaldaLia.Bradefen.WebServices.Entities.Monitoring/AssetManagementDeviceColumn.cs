namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public enum AssetManagementDeviceColumn
    {
        DeviceName
    }
}
