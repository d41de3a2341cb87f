namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device
{
    /// <summary>
    /// Rights the device dashboard checks through AuthenticationHandler.HasRight, numbered on after
    /// the monitoring shell's rights.
    /// </summary>
    public enum AuthenticationRightKind
    {
        MonitoringManageCheckDeviceAssignments = 20800132,
        MonitoringManageCheckTemplates = 20800133,
        MonitoringManageJobs = 20800134,
        MonitoringManageJobsGlobal = 20800135
    }
}
