namespace Bradefen.Data.Entities.Sales.Support.HelpdeskTimerArea {
	public class SettlementType {
		public static SettlementType Flat { get; set; }
	}
}
