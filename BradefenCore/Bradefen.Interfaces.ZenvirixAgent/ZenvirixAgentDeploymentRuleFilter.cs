namespace Bradefen.Interfaces.ZenvirixAgent {
	public class ZenvirixAgentDeploymentRuleFilter {
	}
}
