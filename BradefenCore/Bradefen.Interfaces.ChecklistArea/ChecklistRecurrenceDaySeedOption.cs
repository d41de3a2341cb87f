namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDaySeedOption {
		GetDescription,
		Week1,
		First,
		Fifth,
		Second,
		Third,
		Fourth,
		Last
	}
}
