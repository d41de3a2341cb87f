namespace Bradefen.Interfaces.RMMMonitoring {
	public class CheckWithResultRemoveButtonState {
		public static CheckWithResultRemoveButtonState DontShow { get; set; }

		public static CheckWithResultRemoveButtonState ShowBlackListWinServices { get; set; }

		public static CheckWithResultRemoveButtonState ShowRemoveWinServices { get; set; }
	}
}
