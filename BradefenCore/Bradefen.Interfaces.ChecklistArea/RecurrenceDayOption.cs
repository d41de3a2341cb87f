namespace Bradefen.Interfaces.ChecklistArea {
	public enum RecurrenceDayOption {
		GetDescription,
		FirstDayOfMonth,
		Day,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Sunday
	}
}
