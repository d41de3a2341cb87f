namespace DocuBoard.WPF.Constants
{
    /// <summary>
    /// Device class texts the inventory reports.
    /// </summary>
    public static class DeviceClass
    {
        public const string IGEL = "IGEL";

        public const string Server = "Server";

        public const string Workstation = "Workstation";
    }
}
