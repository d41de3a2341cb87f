namespace Bradefen.Interfaces.RMMMonitoring {
	public enum MonCustomerStatisticType {
	}
}
