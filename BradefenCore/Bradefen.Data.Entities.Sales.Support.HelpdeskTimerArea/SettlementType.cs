namespace Bradefen.Data.Entities.Sales.Support.HelpdeskTimerArea {
	public enum SettlementType {
		Flat
	}
}
