namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceMonthlyOption {
		Day,
		Seed
	}
}
