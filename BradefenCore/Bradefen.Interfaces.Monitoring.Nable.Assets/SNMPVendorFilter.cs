namespace Bradefen.Interfaces.Monitoring.Nable.Assets {
	public class SNMPVendorFilter {
		public bool WithDevices { get; set; }
	}
}
