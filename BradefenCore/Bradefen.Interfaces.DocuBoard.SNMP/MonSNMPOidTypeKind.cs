namespace Bradefen.Interfaces.DocuBoard.SNMP {
	/// <summary>
	/// Distinct values, FUNCTION and Function too: the entry dialog keys its type list by value.
	/// </summary>
	public enum MonSNMPOidTypeKind {
		FUNCTION,
		Function,
		Mathematical
	}
}
