using System.Collections.Generic;
using Bradefen.Data.WebServices.Sales.Customers;

namespace Bradefen.Data.WebServices.TaskManager.Actions {
	public class TaskManagementReportActionDTO : TaskManagementActionDTO {
		public CustomerPreviewDTO Customer { get; set; }

		public List<TaskManagementActionCustomerMailRecipientDTO> MailReceiver { get; set; }

		public string MailSubject { get; set; }

		public string MailBodyAsRtf { get; set; }

		public bool SendSeparateEmails { get; set; }

		public List<TaskManagementActionReportDTO> Reports { get; set; }
	}
}
