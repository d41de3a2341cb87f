using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementVideoControllerDTO {
		public string AdapterRam { get; set; }

		public string Description { get; set; }

		public int DeviceI3D { get; set; }

		public string DeviceID { get; set; }

		public DateTime DriverDate { get; set; }

		public string DriverVersion { get; set; }

		public DateTime? InstallDate { get; set; }

		public string Name { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemName { get; set; }

		public string VideoControllerId { get; set; }
	}
}
