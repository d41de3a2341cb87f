namespace DocuBoard.Common.Enumerations
{
	/// <summary>
	/// Element, attribute and XPath names of the service collector's settings file and of the SNMP
	/// OID file, as XMLSaveReader reads and writes them; each name is the constant's own subject.
	/// </summary>
	public static class GeneralConstants
	{
		// Service collector settings: one settings element anywhere in the file, one child per value.
		public const string ServiceCollectorSettingsXmlNodeSelection = "//ServiceCollectorSettings";
		public const string XmlNodeSelectionForUsername = "Username";
		public const string XmlNodeSelectionForPassword = "Password";
		public const string XmlNodeSelectionForWebServiceUrl = "WebServiceUrl";
		public const string XmlNodeSelectionForAlternativWebServiceUrl = "AlternativWebServiceUrl";
		public const string XmlNodeSelectionForCustomerI3D = "CustomerI3D";
		public const string XmlNodeSelectionForServiceConnectorServiceInventory = "ServiceConnectorServiceInventory";
		public const string XmlNodeSelectionForServiceConnectorSystemCrawlerInstaller = "ServiceConnectorSystemCrawlerInstaller";
		public const string XmlNodeSelectionForServiceConnectorSystemCrawlerStatus = "ServiceConnectorSystemCrawlerStatus";
		public const string XmlNodeSelectionForServiceConnectorServiceSystemCrawlerUninstall = "ServiceConnectorServiceSystemCrawlerUninstall";
		public const string XmlNodeSelectionForServiceConnectorUpdaterInstaller = "ServiceConnectorUpdaterInstaller";
		public const string XmlNodeSelectionForServiceConnectorDeviceName = "ServiceConnectorDeviceName";
		public const string XmlNodeSelectionForServiceConnectorVersion = "ServiceConnectorVersion";
		public const string XmlNodeSelectionForUpdaterVersionCheck = "UpdaterVersionCheck";
		public const string XmlNodeSelectionForSystemCrawlerService = "SystemCrawlerService";
		public const string XmlNodeSelectionForInstallerLocation = "InstallerLocation";
		public const string XmlNodeSelectionForTargetInstallationLocation = "TargetInstallationLocation";
		public const string XmlNodeSelectionForMsiName = "MsiName";
		public const string XmlNodeSelectionForProductName = "ProductName";
		public const string XmlNodeSelectionForProxyEnable = "ProxyEnable";
		public const string XmlNodeSelectionForProxyAddress = "ProxyAddress";
		public const string XmlNodeSelectionForProxyPort = "ProxyPort";
		public const string XmlNodeSelectionForProxyUsername = "ProxyUsername";
		public const string XmlNodeSelectionForProxyPassword = "ProxyPassword";
		public const string XmlNodeForSystemCrawlerUpdateStatus = "SystemCrawlerUpdateStatus";
		public const string XmlNodeForMonitoringWebsiteUrl = "MonitoringWebsiteUrl";

		// Values written when a setting is unset: the readers' own defaults (600000 ms, false, 0).
		public const string XmlNodeAppSettingsDefaultValue = "600000";
		public const string XmlNodeConfigurationStatusDefaultValue = "600000";
		public const string XmlNodeConfigurationFlagDefaultValue = "False";
		public const string XmlNodePortDefaultValue = "0";

		// App settings: entries whose first attribute is the key and second the value.
		public const string ServiceConnectorAppSettings = "//ServiceConnectorAppSettings";
		public const string ServiceConnectorRootNode = "ServiceConnectorRoot";
		public const string XmlNodeSelectionForAppSetting = "AppSetting";
		public const string ServiceInventoryXmlTag = "ServiceInventory";
		public const string SystemCrawlerInstallerXmlTag = "SystemCrawlerInstaller";
		public const string SystemCrawlerStatusTag = "SystemCrawlerStatus";
		public const string SystemUpdateCrawlerStatusTag = "SystemUpdateCrawlerStatus";
		public const string RunUpdaterVersionCheckTag = "RunUpdaterVersionCheck";
		public const string RunUpdaterInstallerTag = "RunUpdaterInstaller";
		public const string SystemCrawlerUninstallTag = "SystemCrawlerUninstall";
		public const string ServiceConnectorUpdaterEnabledXPath = "//ServiceConnectorUpdaterEnabled";

		// SNMP OID file: a root element with one property element per OID.
		public const string XMLFileVersion = "1.0";
		public const string XMLFileEncoding = "utf-8";
		public const string MainRoot = "MainRoot";
		public const string ProperyElement = "Property";
		public const string ProperyValueList = "/" + MainRoot + "/" + ProperyElement;
		public const string OIDName = "OIDName";
		public const string OIDValue = "OIDValue";

		public const string FileReadingIssiue = "The settings file could not be read.";
		public const string ExceptionForApplicationSettingsFileNotFound = "The application settings file {0} was not found.";
	}
}
