namespace Bradefen.Interfaces.Monitoring.PermanentToken {
	public class ZenvirixAgentDeploymentRuleLogFilter {
	}
}
