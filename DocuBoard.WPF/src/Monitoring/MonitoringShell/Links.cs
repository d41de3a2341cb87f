namespace DocuBoard.WPF.Views.Monitoring.MonitoringShell
{
    /// <summary>
    /// Links and texts used by the monitoring shell.
    /// </summary>
    internal static class Links
    {
        public const string HelpCenter = "https://help.example/rmm";
        public const string CommunityTool = "https://community.example";
        public const string LinuxDeviceShortText = "Linux";
        public const string MacDeviceShortText = "Mac";
        public const string EmptyString = "";
    }
}
