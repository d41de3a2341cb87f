namespace Bradefen.Interfaces.Monitoring.PermanentToken {
	public class TokenApplicationType {
		public static TokenApplicationType Agent { get; set; }

		public static TokenApplicationType RmmAgent { get; set; }
	}
}
