namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementEventLogCheckDTO {
		public int AlertWhen { get; set; }

		public string EventId { get; set; }

		public string EventSource { get; set; }

		public TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper.EventLogEventTypes EventTypeName { get; set; }

		public int I3D { get; set; }

		public string LogType { get; set; }

		public string MessageContains { get; set; }
	}
}
