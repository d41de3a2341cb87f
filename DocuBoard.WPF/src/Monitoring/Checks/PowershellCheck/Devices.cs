namespace DocuBoard.WPF.Views.Monitoring.Checks.PowershellCheck
{
    /// <summary>
    /// Device classes of the devices a check is created for.
    /// </summary>
    public static class Devices
    {
        public const string Server = "Server";
        public const string VMServer = "VMServer";
    }
}
