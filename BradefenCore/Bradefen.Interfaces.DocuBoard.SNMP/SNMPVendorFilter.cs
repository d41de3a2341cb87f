namespace Bradefen.Interfaces.DocuBoard.SNMP {
	public class SNMPVendorFilter {
		public bool WithDevices { get; set; }
	}
}
