namespace Bradefen.Interfaces.ZenvirixAgent {
	public class ZenvirixAgentDeploymentRuleFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }
	}
}
