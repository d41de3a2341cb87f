namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDayOption {
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Sunday,
		FirstDayOfMonth,
		Day
	}
}
