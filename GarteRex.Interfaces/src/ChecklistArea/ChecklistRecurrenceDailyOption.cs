/*
 * Two daily recurrence choices: EverySetDay is 0 and EveryWorkday is 1.
 */
namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDailyOption {
		EverySetDay, EveryWorkday
	}
}
