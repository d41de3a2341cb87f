namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public class LogicalOperationType {
		public static LogicalOperationType AND { get; set; }

		public static LogicalOperationType And { get; set; }

		public static LogicalOperationType OR { get; set; }

		public static LogicalOperationType Or { get; set; }
	}
}
