namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.SNMP
{
    /// <summary>
    /// The device's values the SNMP device grid of DeviceTypSNMPTreeItemViewModel shows, one row per node.
    /// </summary>
    public partial class SNMPTreeItemViewModel
    {
        public string IPAdress => Device?.IPAddress;

        public string DeviceName => Device?.CustomDeviceName ?? Device?.DeviceName;

        public bool HttpAvailable => Device?.IsHTTPSupported ?? false;

        public bool HttpsAvailable => Device?.IsHttpsSupported ?? false;

        public bool IsSNMPAccessible => Device?.IsSNMPEnabled ?? false;

        public bool IsSSHAvailable => Device?.IsSSHEnabled ?? false;

        public bool IsTelnetAvailable => Device?.IsTelnetEnabled ?? false;

        public string Location => Device?.Location;
    }
}
