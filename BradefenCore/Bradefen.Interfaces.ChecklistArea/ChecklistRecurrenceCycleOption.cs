namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceCycleOption {
		Daily,
		Weekly,
		Monthly,
		Yearly
	}
}
