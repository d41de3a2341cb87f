using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDriverDTO {
		public string Caption { get; set; }

		public string CreationClassName { get; set; }

		public string Description { get; set; }

		public string DisplayName { get; set; }

		public string DriverState { get; set; }

		public string DriverStatus { get; set; }

		public DateTime? InstallDate { get; set; }

		public string Name { get; set; }

		public string StartMode { get; set; }

		public string StartName { get; set; }

		public string StartType { get; set; }

		public string Status { get; set; }
	}
}
