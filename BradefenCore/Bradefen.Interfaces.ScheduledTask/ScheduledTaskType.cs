using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;

namespace Bradefen.Interfaces.ScheduledTask {
	public class ScheduledTaskType {
		public static ScheduledTaskType DocuBoard { get; set; }

		public static StoredScheduledTaskDTO Inventory { get; set; }
	}
}
