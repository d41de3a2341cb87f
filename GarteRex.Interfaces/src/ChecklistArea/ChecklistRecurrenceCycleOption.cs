/*
 * Recurrence cycles Daily to Yearly, valued 0 to 3 in order.
 */
namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceCycleOption {
		Daily,
		Weekly,
		Monthly,
		Yearly
	}
}
