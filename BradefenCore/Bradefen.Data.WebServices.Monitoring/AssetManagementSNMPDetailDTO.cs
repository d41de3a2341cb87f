using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSNMPDetailDTO {
		public List<AssetManagementSNMPOidClassDTO> AssetManagementSnmpOidClasses { get; set; }

		public object Description { get; set; }

		public string DeviceName { get; set; }

		public string DeviceOID { get; set; }

		public object DeviceType { get; set; }

		public object I3D { get; set; }

		public object IPAddress { get; set; }

		public bool IsHTTPSupported { get; set; }

		public bool IsHttpsSupported { get; set; }

		public bool IsSNMPEnabled { get; set; }

		public bool IsSSHEnabled { get; set; }

		public bool IsTelnetEnabled { get; set; }

		public object Location { get; set; }

		public object MacAddress { get; set; }

		public IList<AssetManagementSnmpArpAppCacheDTO> SnmpArpAppCaches { get; set; }

		public AssetManagementSnmpArpNetworkMapDeviceDTO SnmpArpNetworkMapDeviceDetail { get; set; }

		public IList<AssetManagementSnmpArpRoutingDTO> SnmpArpRoutings { get; set; }
	}
}
