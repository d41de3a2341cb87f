namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceYearlyOption {
		EverySpecificDayOfEveryMonth,
		EveryDayOfYear
	}
}
