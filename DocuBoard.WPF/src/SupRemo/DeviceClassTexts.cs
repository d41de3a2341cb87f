namespace DocuBoard.WPF.Views.SupRemo
{
    /// <summary>Device class texts of asset management devices that the remote-support tree sorts by.</summary>
    public static class AMXDevicesConst
    {
        public const string Server = "Server";
        public const string Workstation = "Workstation";
        public const string Linux = "Linux";
        public const string Mac = "Mac";
    }

    /// <summary>Device classes of devices entered by hand, whose remote-support data is entered by hand too.</summary>
    public static class CustomDeviceClass
    {
        public const string Linux = "Linux";
        public const string Mac = "Mac";
    }
}
