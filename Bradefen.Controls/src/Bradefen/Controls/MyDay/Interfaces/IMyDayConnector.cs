/*
 * Declares the asynchronous server calls behind the MyDay screens. They read and save an app
 * user's employee selection, save and delete work items singly or in batches, and read
 * departments, employees and the logged-in user. They also handle helpdesks and helpdesk timers
 * and read settings, finalized days, notification logs and mail templates. Every call returns a
 * Response or Response<T> wrapper.
 */
using System.Collections.Generic;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces.Mail.Templates;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using TaldaLia.Bradefen.WebServices.RestRequests;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Mail;
using Bradefen.Interfaces.MyDay;

namespace Bradefen.Controls.MyDay.Interfaces
{
	public interface IMyDayConnector
	{
		Task<Response<MyDayEmployeeSelectionDTO>> GetMyDayEmployeeSelection(int appUserI3D);

		/// <summary>
		/// Takes the whole selection list for one app user in a single call, and pairs with
		/// GetMyDayEmployeeSelection through the same appUserI3D key.
		/// </summary>
		Task<Response> SaveMyDayEmployeeSelection(IList<MyDayEmployeeSelectionDTO> selections, int appUserI3D);

		Task<Response> SaveWorkItemBatch(SaveMyDayWorkItemBatchRequest saveMyDayWorkItemBatchRequest);

		Task<Response<MyDayWorkItemDTO>> SaveWorkItem(MyDayWorkItemDTO workItem);

		/// <summary>
		/// Deletes a batch by its integer id alone, whereas a batch is saved through a request
		/// object.
		/// </summary>
		Task<Response> DeleteWorkItemBatch(int batchId);

		Task<Response> DeleteWorkItem(MyDayWorkItemDTO workItem);

		Task<Response<MyDayWorkItemDTO>> GetWorkItems(MyDayWorkItemsFilter filter);
		Task<Response<MyDayWorkItemDTO>> GetNewWorkItems(MyDayWorkItemsFilter filter);

		Task<Response<EmployeeDepartmentDTO>> GetDepartments();

		Task<Response<EmployeePreviewDTO>> GetLoggedInUser();

		Task<Response<EmployeeDTO>> GetEmployeeByI3D(int employeeI3D);

		/// <summary>
		/// The result comes back as a nullable int inside the Response rather than as a timer DTO.
		/// </summary>
		Task<Response<int?>> SaveHelpdeskTimer(HelpdeskTimerDTO timer);
		Task<Response<HelpdeskDTO>> GetHelpdeskByI3D(int helpdeskI3D);
		Task<Response<HelpdeskPreviewListThroughPagingDTO>> GetHelpdesksThroughPaging(GetHelpdesksThroughPagingRequest request);
		Task<Response<HelpdeskTimerDTO>> GetNewHelpdeskTimer();
		Task<Response<HelpdeskTimerDTO>> GetHelpdeskTimerByI3D(int connectedHelpdeskTimerI3D);
		Task<Response<MyDaySettingsDTO>> GetSettings();
		Task<Response<string>> GetTextWithReplactedParameters(MyDayTextWithParameters textWithParameters);
		/// <summary>
		/// A single call both creates and updates a finalized day, returning a
		/// MyDayFinalizedDayDTO.
		/// </summary>
		Task<Response<MyDayFinalizedDayDTO>> SaveOrUpdateFinalizedDay(MyDayFinalizedDayDTO item);
		Task<Response<MyDayFinalizedDayDTO>> GetFinalizedDaysByFilter(MyDayFinalizedDaysFilter filter);
		Task<Response<MyDayNotificationLogDTO>> GetNotificationLogs(MyDayNotificationLogFilter filter);
		Task<Response<MailTemplateDTO>> GetMailTemplateAsync(MailTemplateReference mailTemplateReference, int? branchI3D);
	}
}
