using Bradefen.Data.WebServices.TaskManager;

namespace Bradefen.BusinessLogic.TaskManager {
	public class GetTasksFilter {
		public object AreTasksDone { get; set; }

		public object AssignedTodosEI3DExpert { get; set; }

		public object AssignedTodosI3DCustomer { get; set; }

		public object AssignedTodosI3DStandard { get; set; }

		public int[] ContractI3Ds { get; set; }

		public int[] CustomerI3Ds { get; set; }

		public object FilterIsFromAppointment { get; set; }

		public object FilterProcI3D { get; set; }

		public object FilterProcSetI3D { get; set; }

		public object FilterSetI3D { get; set; }

		public object FilterSistemChangeI3D { get; set; }

		public object IsTaskTimeteringTasksActiveOrClosedSince { get; set; }

		public object MaxDueOn { get; set; }

		public object MinDueOn { get; set; }

		public object SortBy { get; set; }

		public ProjectStatus? Status { get; set; }

		public global::System.Collections.Generic.List<string> Tags { get; set; }

		public object TaskSearch { get; set; }

		public object TaskSortColumn { get; set; }

		public int? TodoTypeFilter { get; set; }

		public global::Bradefen.Data.WebServices.TaskManager.Actions.TaskManagementActionType? Type { get; set; }
	}
}
