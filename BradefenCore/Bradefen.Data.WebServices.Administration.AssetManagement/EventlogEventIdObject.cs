using Bradefen.Interfaces.Events;

namespace Bradefen.Data.WebServices.Administration.AssetManagement {
	public class EventlogEventIdObject {
		public int EventId { get; set; }

		public string ProviderName { get; set; }

		public AssetManagementEventSeverityType Severity { get; set; }
	}
}
