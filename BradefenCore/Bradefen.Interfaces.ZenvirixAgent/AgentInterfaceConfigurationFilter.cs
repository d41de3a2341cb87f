namespace Bradefen.Interfaces.ZenvirixAgent {
	public class AgentInterfaceConfigurationFilter {
	}
}
