namespace Bradefen.Interfaces.Monitoring.AssetManagement
{
    /// <summary>
    /// A network adapter's medium as WMI numbers it (Win32_NetworkAdapter.AdapterTypeId).
    /// </summary>
    public enum AssetManagementNetworkAdapterTyp
    {
        Ethernet8023 = 0,
        TokenRing8025 = 1,
        Fddi = 2,
        Wan = 3,
        LocalTalk = 4,
        EthernetDix = 5,
        Arcnet = 6,
        Arcnet8782 = 7,
        Atm = 8,
        Wireless = 9,
        InfraredWireless = 10,
        Bpc = 11,
        CoWan = 12,
        Ieee1394 = 13
    }
}
