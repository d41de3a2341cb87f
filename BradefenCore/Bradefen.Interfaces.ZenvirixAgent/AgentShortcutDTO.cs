namespace Bradefen.Interfaces.ZenvirixAgent {
	public class AgentShortcutDTO {
	}
}
