namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The settings of the service connector and the system crawler as read from and written to
    /// their XML configuration files. Intervals are in milliseconds; the Run* values hold the
    /// enabled flag of each task as stored in the file.
    /// </summary>
    public class ConfigurationSettings
    {
        public ConnectionSettings ConnectionSetting { get; set; }

        public int CustomerI3D { get; set; }

        public string ServiceConnectorUrl { get; set; }

        public string ServiceConnectorDeviceName { get; set; }

        public string ServiceConnectorVersion { get; set; }

        public string MonitoringWebsiteUrl { get; set; }

        public string InstallerLocation { get; set; }

        public string TargetInstallationLocation { get; set; }

        public string MsiName { get; set; }

        public string ProductName { get; set; }

        public double SystemCrawlerServiceInterval { get; set; }

        public double SystemCrawlerUpdateStatusInterval { get; set; }

        public double ServiceConnectorServiceInventoryInterval { get; set; }

        public double ServiceConnectorSystemCrawlerInstallerInterval { get; set; }

        public double ServiceConnectorSystemCrawlerStatusInterval { get; set; }

        public double ServiceConnectorSystemCrawlerUninstallInterval { get; set; }

        public double ServiceConnectorUpdaterInstallerInterval { get; set; }

        public double ServiceConnectorUpdaterVersionCheckInterval { get; set; }

        public int RunServiceConnectorServiceInventory { get; set; }

        public int RunServiceConnectorSystemCrawlerInstaller { get; set; }

        public int RunServiceConnectorSystemCrawlerStatus { get; set; }

        public int RunServiceConnectorSystemCrawlerUninstall { get; set; }

        public int RunServiceConnectorUpdaterInstaller { get; set; }

        public int RunServiceConnectorUpdaterVersionCheck { get; set; }

        public int RunSystemCrawlerUpdateStatus { get; set; }
    }
}
