namespace Bradefen.Interfaces.ChecklistArea {
	public enum RecurrenceDayOption {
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
