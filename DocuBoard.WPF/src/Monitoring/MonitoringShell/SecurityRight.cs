namespace DocuBoard.WPF.Views.Monitoring.MonitoringShell
{
    /// <summary>
    /// Right IDs that the monitoring shell checks, by name. IDs as the other shells check the same
    /// rights; the others are numbered on after them, the web-account rights (WebAccount*) among the web rights.
    /// </summary>
    public enum SecurityRight
    {
        ManageSupremo = 20800058,
        ManageAntivirModuleAccess = 20800068,
        SupremoModuleAccess = 20800069,
        ManageWindowsUpdateModuleAccess = 20800070,
        MonitoringModuleAccess = 20800071,
        BrimevanRmmDeploymentAccess = 20800105,
        BrimevanRmmBackupAccess = 20800118,
        MonitoringCheckavailableAccess = 20800120,
        MonitoringTemplatesAccess = 20800121,
        MonitoringJobsAccess = 20800122,
        MonitoringManageAntivirChecksAccess = 20800123,
        ManageScriptsAccess = 20800124,
        BrimevanProMonitoringReportAccess = 20800125,
        ManageServiceMode = 20800126,
        MonitoringSystemCarecenterOverview = 20800127,
        ManageCustomerStatistic = 20800128,
        WebAccountManageMonResults = 60442,
        WebAccountManageTemplates = 60443
    }
}
