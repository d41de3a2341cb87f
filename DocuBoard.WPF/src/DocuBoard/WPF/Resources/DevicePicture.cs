namespace DocuBoard.WPF.Resources
{
    /// <summary>Device classes that have their own picture.</summary>
    public static class DevicePicture
    {
        public const string Server = Constants.DeviceClass.Server;

        public const string Workstation = Constants.DeviceClass.Workstation;
    }
}
