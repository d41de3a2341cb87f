using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSNMPDetailDTO {
		public global::System.Collections.Generic.List<AssetManagementSNMPOidClassDTO> AssetManagementSnmpOidClasses { get; set; }

		public string CustomDeviceName { get; set; }

		public string CustomDeviceType { get; set; }

		public int CustomerContractNumber { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string Description { get; set; }

		public static string DescriptionPropertyName { get; set; }

		public string DeviceName { get; set; }

		public string DeviceOID { get; set; }

		public string DeviceType { get; set; }

		public static string DeviceTypePropertyName { get; set; }

		public static string DevicenamePropertyName { get; set; }

		public int I3D { get; set; }

		public string IPAddress { get; set; }

		public static string IPAddressPropertyName { get; set; }

		public bool IsHTTPSupported { get; set; }

		public bool IsHttpsSupported { get; set; }

		public bool IsSNMPEnabled { get; set; }

		public bool IsSSHEnabled { get; set; }

		public bool IsTelnetEnabled { get; set; }

		public static string LastSeenDatePropertyName { get; set; }

		public string Location { get; set; }

		public static string LocationPropertyName { get; set; }

		public string MacAddress { get; set; }

		public static string SNMPSupportPropertyName { get; set; }

		public static string SSHSupportPropertyName { get; set; }

		public string SerialNumber { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementSnmpArpAppCacheDTO> SnmpArpAppCaches { get; set; }

		public AssetManagementSnmpArpNetworkMapDeviceDTO SnmpArpNetworkMapDeviceDetail { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementSnmpArpRoutingDTO> SnmpArpRoutings { get; set; }

		public static string SupportsHTTPPropertyName { get; set; }

		public static string SupportsHTTPSPropertyName { get; set; }

		public static string SupportsTelnetPropertyName { get; set; }

		public string Vendor { get; set; }

		public string MainIPAdress { get; set; }

		public string DeviceTypeName { get; set; }

		public bool IsAcceptedHTTP { get; set; }

		public bool IsAcceptedHTTPS { get; set; }

		public bool IsAcceptedSNMP { get; set; }

		public bool IsAcceptedSSH { get; set; }

		public bool IsAcceptedTelnet { get; set; }

		public string ManufacturerName { get; set; }

		public string MIBFileName { get; set; }

		public global::System.DateTime? LastInventory { get; set; }
	}
}
