namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview
{
    /// <summary>
    /// Where an entry of the IP list comes from; it picks the entry's image.
    /// </summary>
    public enum IpDeviceKind
    {
        WindowsDevice,
        MacDevice,
        LinuxDevice,
        SnmpDevice,
        NetworkDiscoveryObject,
        NetworkDevice,
        SwitchDevice
    }
}
