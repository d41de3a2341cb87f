namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDaySeedOption {
		First,
		Second,
		Third,
		Fourth,
		Last,
		Week1,
		Fifth
	}
}
