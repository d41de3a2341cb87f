using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementHVComputerSystemDTO {
		public global::System.Collections.Generic.List<AssetManagementHVVirtualSystemSettingDTO> AssetManagementHVVirtualSystemSettingDtos { get; set; }

		public string Description { get; set; }

		public string ElementName { get; set; }

		public int? EnabledState { get; set; }

		public int? HealthState { get; set; }

		public DateTime? InstallDate { get; set; }

		public DateTime? LastUpdate { get; set; }

		public long? OnTimeInMilliseconds { get; set; }

		public int? OperationalStatus { get; set; }

		public object HVSystemServiceSettingI3D { get; set; }

		public long I3D { get; set; }
	}
}
