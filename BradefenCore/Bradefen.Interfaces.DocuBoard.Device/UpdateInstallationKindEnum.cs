namespace Bradefen.Interfaces.DocuBoard.Device {
	public class UpdateInstallationKindEnum {
		public static object Timed { get; set; }

		public static UpdateInstallationKindEnum TimedInstallation { get; set; }
	}
}
