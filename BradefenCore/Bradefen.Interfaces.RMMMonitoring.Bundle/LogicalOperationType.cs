namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public enum LogicalOperationType {
		AND,
		OR,
		And = AND,
		Or = OR
	}
}
