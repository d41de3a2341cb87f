namespace Bradefen.Interfaces.MyDay {
	public enum MyDayWorkItemType {
		Appointment,
		BatchEntryWorkItem,
		Break,
		CrmAssignment
	}
}
