namespace Bradefen.Interfaces.ChecklistArea {
	public class RBChecklistRecurrenceFilter {
	}
}
