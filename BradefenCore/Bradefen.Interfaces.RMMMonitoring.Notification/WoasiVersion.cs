namespace Bradefen.Interfaces.RMMMonitoring.Notification {
	public class WoasiVersion {
		public static WoasiVersion V1 { get; set; }
	}
}
