using Bradefen.Interfaces.CustomerArea;
using Bradefen.Interfaces.ProjectTicket;

namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class TaskManagementActionCustomerMailRecipientDTO {
		public AdviserType? Adviser { get; set; }

		public int? ContactPersonI3D { get; set; }

		public int? EmployeeI3D { get; set; }

		public TicketProjectMemberType? TicketProjectMemberType { get; set; }

		public string EmailAddress { get; set; }
	}
}
