namespace Bradefen.Interfaces.DocuBoard.SNMP {
	public interface IAgentParameters {
	}
}
