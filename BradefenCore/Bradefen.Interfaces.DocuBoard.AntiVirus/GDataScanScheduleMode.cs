namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class GDataScanScheduleMode {
		public static GDataScanScheduleMode FixedWeekdays { get; set; }
	}
}
