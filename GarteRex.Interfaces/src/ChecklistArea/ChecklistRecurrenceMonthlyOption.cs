/*
 * Two monthly choices: StaticDay is 0 and VariableDay is 1.
 */
namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceMonthlyOption {
		StaticDay, VariableDay
	}
}
