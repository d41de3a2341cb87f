namespace DocuBoard.DataObjects.Enums
{
    /// <summary>
    /// The area the start dashboard opens, and the default dashboard of the general settings.
    /// </summary>
    public enum DashboardState
    {
        All,
        Asset,
        Inventory,
        Monitoring,
        Patchmanagement,
        Security,
        DirectNow,
        Planner,
        Settings,
        OpenElements,
        Customers,
        CustomerSiteDevices,
        CustomerSiteDeviceList,
        DeviceSensors,
        TaskDashboard,
        GESAMTUEBERSICHT,
        DRINGENDHANDELN,
        FEHLER,
        KUNDENDETAILS,
        KUNDENAUSWAHL
    }
}
