using System;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Events;

namespace Bradefen.Data.WebServices.Administration.AssetManagement {
	public class AssetManagementEventlogDTO {
		public int DeviceI3D { get; set; }

		public object DeviceName { get; set; }

		public int EventId { get; set; }

		public string LogFileName { get; set; }

		public string Message { get; set; }

		public DateTime OccuredDateTime { get; set; }

		public string ProviderName { get; set; }

		public AssetManagementEventSeverityType Severity { get; set; }
	}
}
