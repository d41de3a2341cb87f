namespace Bradefen.Interfaces.DocuBoard.SNMP {
	/// <summary>
	/// The SMI value types an OID answers with, named as SnmpConstants.GetTypeName names them (008's SNMP reader keeps that name).
	/// </summary>
	public enum MonSNMPResultDataTypeKind {
		Integer32,
		OctetString,
		ObjectId,
		IPAddress,
		Counter32,
		Gauge32,
		TimeTicks,
		Opaque,
		Counter64
	}
}
