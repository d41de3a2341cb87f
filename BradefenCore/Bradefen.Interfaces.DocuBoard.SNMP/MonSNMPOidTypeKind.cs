namespace Bradefen.Interfaces.DocuBoard.SNMP {
	public enum MonSNMPOidTypeKind {
		Function,
		Mathematical,
		FUNCTION
	}
}
