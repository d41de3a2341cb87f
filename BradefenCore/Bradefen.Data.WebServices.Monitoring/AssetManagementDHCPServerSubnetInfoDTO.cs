using System.Collections.Generic;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDHCPServerSubnetInfoDTO {
		public int Id { get; set; }

		public int I3D { get; set; }

		public string IP { get; set; }

		public string RangeStart { get; set; }

		public string RangeEnd { get; set; }

		public string SubNetName { get; set; }

		public string Subnet { get; set; }

		public List<AssetManagementDHCPServerSubnetIPRangeDTO> AssetManagementDHCPServerSubnetIPRangeDtoList { get; set; }
	}
}
