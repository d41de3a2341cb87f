namespace DocuBoard.DataObjects.Enums
{
    /// <summary>
    /// The device tabs of the customer site overview; the general settings keep the one it opens with.
    /// </summary>
    public enum CustomerSiteDeviceOverviewDeviceTab
    {
        AllDevices,
        Server,
        Workstation,
        ALLESGERAETE,
        ACTIVEDEVICES,
        KUNDENVERLETZUNGEN
    }
}
