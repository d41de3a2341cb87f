namespace Bradefen.Interfaces.DocuBoard.Device {
	public class UpdateInstallationTimePlanEnum {
		public static UpdateInstallationTimePlanEnum Monthly { get; set; }

		public static UpdateInstallationTimePlanEnum Weekly { get; set; }
	}
}
