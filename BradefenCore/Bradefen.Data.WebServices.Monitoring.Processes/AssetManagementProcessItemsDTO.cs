namespace Bradefen.Data.WebServices.Monitoring.Processes {
	public class AssetManagementProcessItemsDTO {
		public global::System.Collections.Generic.List<AssetManagementApplicationDTO> Applications { get; set; }

		public global::System.Collections.Generic.List<AssetManagementDHCPServerConfigurationDTO> DHCPServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementDNSServerDTO> DNSServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementDeviceDTO> Devices { get; set; }

		public global::System.Collections.Generic.List<AssetManagementVMHostDTO> EvteToHost { get; set; }

		public global::System.Collections.Generic.List<AssetManagementVMMachineDTO> EvteToMachine { get; set; }

		public global::System.Collections.Generic.List<AssetManagementExServerDTO> ExchangeServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementHVSystemServiceDTO> HyperVServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementIISServerDTO> IISServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSNMPDetailDTO> SNMPDevices { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLDatabaseDTO> SQLDatabases { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLInstanceDTO> SQLInstances { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLServerDTO> SQLServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementServiceDTO> Services { get; set; }
	}
}
