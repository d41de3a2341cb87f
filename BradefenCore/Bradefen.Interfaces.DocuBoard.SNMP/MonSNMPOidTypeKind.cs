namespace Bradefen.Interfaces.DocuBoard.SNMP {
	public class MonSNMPOidTypeKind {
		public static MonSNMPOidTypeKind FUNCTION { get; set; }

		public static MonSNMPOidTypeKind Function { get; set; }

		public static MonSNMPOidTypeKind Mathematical { get; set; }
	}
}
