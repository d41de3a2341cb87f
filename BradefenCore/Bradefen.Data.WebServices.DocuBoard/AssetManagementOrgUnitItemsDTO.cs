using Bradefen.Data.WebServices.Monitoring;

namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementOrgUnitItemsDTO {
		public global::System.Collections.Generic.List<AssetManagementDHCPServerConfigurationDTO> DHCPServer { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSNMPDetailDTO> SNMPDevices { get; set; }

		public global::System.Collections.Generic.List<AssetManagementSQLServerDTO> SQLServer { get; set; }

		public int UnitI3D { get; set; }

		public global::System.Collections.Generic.List<AssetManagementVMHostDTO> VmHosts { get; set; }

		public global::System.Collections.Generic.List<AssetManagementDeviceDTO> WindowsDevices { get; set; }
	}
}
