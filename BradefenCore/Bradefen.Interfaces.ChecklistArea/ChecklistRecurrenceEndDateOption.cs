namespace Bradefen.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceEndDateOption {
		RunningUntil,
		UntilDate,
		AmountOfChecklists
	}
}
