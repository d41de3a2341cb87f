namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    /// <summary>Device class names of Windows devices.</summary>
    public static class AssetManagementDeviceClass
    {
        public const string Workstation = "Workstation";
        public const string Server = "Server";
    }
}
