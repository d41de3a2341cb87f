namespace Bradefen.Interfaces.ZenvirixAgent {
	public enum ZenvirixAgentDeploymentRuleKind {
		Device,
		ActiveDirectory,
		IPAddressRange
	}
}
