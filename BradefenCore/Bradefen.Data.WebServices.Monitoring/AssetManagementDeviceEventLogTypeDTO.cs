using System.Collections.Generic;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDeviceEventLogTypeDTO {
		public List<string> EventLogType { get; set; }

		public bool IsActive { get; set; }
	}
}
