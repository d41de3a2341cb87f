/*
 * Two yearly choices: StaticDayOfMonth is 0, VariableDayOfMonth is 1.
 */
namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceYearlyOption {
		StaticDayOfMonth, VariableDayOfMonth
	}
}
