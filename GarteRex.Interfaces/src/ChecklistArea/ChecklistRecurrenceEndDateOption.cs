/*
 * Three recurrence end choices, valued 0 to 2 in declaration order.
 */
namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceEndDateOption {
		NoEndDate, EndAfterAmountCreatedChecklists, EndAtDate
	}
}
