namespace Bradefen.Interfaces.RMMMonitoring.RMMAgent {
	public class RMMAgentTasksFilter {
	}
}
