namespace Bradefen.Interfaces.Monitoring.PermanentToken {
	public class PermanentLoginTokenFilter {
		public object CustomerI3Ds { get; set; }

		public object DeviceGuids { get; set; }

		public TokenApplicationType TokenApplicationType { get; set; }
	}
}
