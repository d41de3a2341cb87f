namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Computers
{
    /// <summary>
    /// Device classes the monitoring device menu tells apart.
    /// </summary>
    public static class DeviceClasses
    {
        public const string Desktop = "Workstation";

        public const string Server = "Server";

        public const string Smartphone = "Smartphone";

        public const string Tablet = "Tablet";

        public const string Berichtswesen = "Berichtswesen";
    }
}
