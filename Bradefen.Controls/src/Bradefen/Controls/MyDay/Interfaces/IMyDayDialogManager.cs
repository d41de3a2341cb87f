/*
 * Declares the awaited dialogs and navigation MyDay uses. These cover editing work items and
 * employee selections, helpdesk time recording, month review and the day editor. They also open
 * helpdesks and CRM activities, pick employees, accounts and helpdesks, send mail, generate work
 * item batches and show the notification log. Implementations also supply the members of
 * IShowAsyncMessageBox.
 */
using System;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Interfaces.MyDay;
using Bradefen.Controls.MyDay.EmployeeSelection;
using Bradefen.Controls.MyDay.WorkItems;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces.Mail;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;

namespace Bradefen.Controls.MyDay.Interfaces
{
	public interface IMyDayDialogManager : IShowAsyncMessageBox
	{
		Task<bool> ShowEditWorkItemView(EditMyDayWorkItemViewModel viewModel);
		Task<bool> ShowMyDayEmployeeSelectionView(MyDayEmployeeSelectionViewModel viewModel);
		/// <summary>
		/// This overload takes a helpdesk key, a time range, a break and a note, and returns an
		/// int?. The next overload opens an existing timer by its key instead.
		/// </summary>
		Task<int?> ShowHelpdeskTimeRecordingEditor(int helpdeskI3D, DateTime start, DateTime end, TimeSpan breakTime, string internalNote);
		Task ShowHelpdeskTimeRecordingEditor(int helpdeskTimerI3D);
		Task ShowMonthReview(MyDayMonthReviewViewModel viewModel);
		Task ShowMyDayEditor(MyDayEditViewModel viewModel);
		/// <summary>
		/// Both trailing parameters are optional and default to null. The callback takes two ints
		/// and returns a Task.
		/// </summary>
		Task OpenNewHelpdesk(int customerI3D, HelpdeskTimerDTO timeToAddAfterFirstSave = null, Func<int, int, Task> executeAfterFirstSave = null);
		Task OpenHelpdesk(int helpdeskI3D);
		Task<EmployeePreviewDTO> ShowEmployeeSelection();
		Task<AccountSearchItemDTO> ShowAccountSearch();
		Task<HelpdeskPreviewDTO> ShowHelpdeskSelection();
		Task<bool> SendOrShowMail(bool showDialog, string subject, BradefenMailBody body,
			BradefenMailAddressCollection to, BradefenMailAddressCollection cc, BradefenMailAddressCollection bcc,
			BradefenMailAttachmentCollection attachments);

		Task ShowCrmActivity(int activityI3D);
		Task<bool> ShowWorkItemBatchGenerator(MyDayWorkItemBatchGeneratorViewModel viewModel);
		Task ShowNotificationLog(MyDayNotificationLogOverviewViewModel viewModel);
	}
}
