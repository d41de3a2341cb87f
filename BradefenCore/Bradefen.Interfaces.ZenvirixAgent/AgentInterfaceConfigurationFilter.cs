namespace Bradefen.Interfaces.ZenvirixAgent {
	public class AgentInterfaceConfigurationFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }
	}
}
