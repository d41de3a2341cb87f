namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    /// <summary>
    /// The device columns a device search can be sorted by.
    /// </summary>
    public static class AssetManagementDeviceColumn
    {
        public const string DeviceName = "DeviceName";
    }
}
