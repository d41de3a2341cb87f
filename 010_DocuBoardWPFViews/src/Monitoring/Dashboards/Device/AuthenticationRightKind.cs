namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device
{
    /// <summary>
    /// Rights the device dashboard checks through AuthenticationHandler.HasRight. No caller names their
    /// server IDs; an ID the server grants no one keeps the action refused.
    /// </summary>
    public enum AuthenticationRightKind
    {
        MonitoringManageCheckDeviceAssignments,
        MonitoringManageCheckTemplates,
        MonitoringManageJobs,
        MonitoringManageJobsGlobal
    }
}
