namespace Bradefen.Interfaces.ZenvirixAgent {
	public class ZenvirixAgentDeploymentRuleKind {
		public static ZenvirixAgentDeploymentRuleKind ActiveDirectory { get; set; }

		public static ZenvirixAgentDeploymentRuleKind Device { get; set; }

		public static ZenvirixAgentDeploymentRuleKind IPAddressRange { get; set; }
	}
}
