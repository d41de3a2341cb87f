namespace Bradefen.Interfaces.MyDay {
	public class MyDayWorkItemType {
		public static MyDayWorkItemType Appointment { get; set; }

		public static MyDayWorkItemType BatchEntryWorkItem { get; set; }

		public static MyDayWorkItemType Break { get; set; }

		public static MyDayWorkItemType CrmAssignment { get; set; }
	}
}
