namespace Bradefen.Interfaces.DocuBoard.SNMP {
	public class MonSNMPResultDataTypeKind {
	}
}
