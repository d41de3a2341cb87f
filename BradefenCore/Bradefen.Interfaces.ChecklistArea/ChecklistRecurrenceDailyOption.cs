namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDailyOption {
		EveryDay,
		EveryWeekDay
	}
}
