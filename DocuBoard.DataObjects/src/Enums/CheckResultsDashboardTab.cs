namespace DocuBoard.DataObjects.Enums
{
    /// <summary>
    /// The tabs of the check results dashboard; the general settings keep the one it opens with.
    /// </summary>
    public enum CheckResultsDashboardTab
    {
        Overview,
        ListView,
        Jobs,
        FailedWindowsUpdates,
        ActivityFeed,
        RemoteAccess,
        ALARMS,
        GRID,
        LIST,
        FAILEDUPDATES,
        QCCONFIG
    }
}
