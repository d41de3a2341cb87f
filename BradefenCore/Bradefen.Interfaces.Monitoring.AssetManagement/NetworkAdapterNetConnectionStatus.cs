namespace Bradefen.Interfaces.Monitoring.AssetManagement
{
    /// <summary>
    /// A network adapter's connection state as WMI numbers it (Win32_NetworkAdapter.NetConnectionStatus);
    /// Unspecified when WMI gives none.
    /// </summary>
    public enum NetworkAdapterNetConnectionStatus
    {
        Unspecified = -1,
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3,
        HardwareNotPresent = 4,
        HardwareDisabled = 5,
        HardwareMalfunction = 6,
        MediaDisconnected = 7,
        Authenticating = 8,
        AuthenticationSucceeded = 9,
        AuthenticationFailed = 10,
        InvalidAddress = 11,
        CredentialsRequired = 12
    }
}
