using System.Threading.Tasks;
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Host.RestRequests;

namespace Bradefen.Data.WebServices.Accounts {
	public interface IReportServerConnector {
		Task<global::System.Collections.Generic.IList<EmployeePreviewDTO>> GetAllEmployees();

		Task<global::System.Collections.Generic.IList<AddressContactDTO>> GetCustomerContactPersons(int customerI3D);

		Task<MailSettingsDTO> GetMailSettings();

		Task<global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.TaskManager.Actions.ReportInfoDTO>> GetReportsFromGroup(string reportGroupGuid);

		Task<global::System.Collections.Generic.List<TaskManagementTaskDTO>> GetTasks(int page, int entriesPerPage, GetTasksFilter filter);

		Task<TaskManagementTaskDTO> SaveTask(TaskManagementTaskDTO model);

		Task<global::System.Collections.Generic.IList<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest request);

		Task TestTaskNow(int i3D);
	}
}
