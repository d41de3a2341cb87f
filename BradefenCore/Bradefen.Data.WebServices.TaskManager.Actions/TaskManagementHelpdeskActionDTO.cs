using System.Collections.Generic;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;
using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class TaskManagementHelpdeskActionDTO : TaskManagementActionDTO {
		public CustomerPreviewDTO Customer { get; set; }

		public ContractDTO Contract { get; set; }

		public int ContactPersonOldReferenceI3D { get; set; }

		public List<TaskManagementActionMemberDTO> Members { get; set; }
	}
}
