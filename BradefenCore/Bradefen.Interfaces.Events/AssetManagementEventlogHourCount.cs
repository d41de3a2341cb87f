namespace Bradefen.Interfaces.Events {
	/// <summary>
	/// Number of event log entries of one severity in one hour of the day (0-23).
	/// </summary>
	public class AssetManagementEventlogHourCount {
		public int Amount { get; set; }

		public int Hour { get; set; }
	}
}
