/*
 * Declares the data access contract for task management, and every member returns a Task. It
 * covers tasks and their executions, lookups for accounts, customers, contracts and helpdesks,
 * checklists, employees, article work items, licenses and notifications. It extends
 * IAccountSearchConnector from the password manager area, so an implementation must also provide
 * that interface's members. The interface holds no state and sets no order of calls.
 */
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Data.Entities.Sales.CustomerAssets.Contracts.ClickContracts;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Data.WebServices.TaskManager.Recurrence;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.Notifications;
using TaldaLia.Bradefen.WebServices.Entities.TaskManager;
using TaldaLia.Bradefen.WebServices.Entities.Warehousing;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.CustomerAssets.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.TaskManagement.Interfaces
{
    public interface ITaskManagmentConnector : PasswordManager.Interfaces.IAccountSearchConnector
    {
        /// <summary>
        /// Unlike GetTaskExecutedAtByI3D, this takes no arguments at all.
        /// </summary>
        Task<List<TaskManagementActionExecutedAtDTO>> GetAllTaskExecutedAt();
        /// <summary>
        /// Returns a Task without a result, so the caller learns only whether it completed or
        /// faulted.
        /// </summary>
        Task ExecuteTaskNow(int taskI3D);
        /// <summary>
        /// Returns a TaskManagementTaskDTO rather than nothing, so the caller gets the saved task
        /// back.
        /// </summary>
        Task<TaskManagementTaskDTO> SaveOrUpdateTask(TaskManagementTaskDTO task);
        Task<PagingList<TaskManagementTaskDTO>> GetTasks(GetTasksFilter filter);
        /// <summary>
        /// Both flags default to false, so a call that passes only the action I3D sets neither
        /// onlyLatestEntry nor includeTicketInfo.
        /// </summary>
        Task<List<TaskManagementActionExecutedAtDTO>> GetTaskExecutedAtByI3D(int taskMangementActonI3D, bool onlyLatestEntry = false, bool includeTicketInfo = false);
        /// <summary>
        /// amountOfDatesRequested is nullable and has no default, so callers must pass it
        /// explicitly, even if they pass null.
        /// </summary>
        Task<IList<DateTime>> GetTaskNextExecutionDates(int taskMangementActonI3D, TaskManagementBaseRecurrenceDTO baseRecurrenceDTO, int? amountOfDatesRequested);
        /// <summary>
        /// Two account searches return the same item type: this one takes an AccountSearchFilter,
        /// and SearchAccounts takes a paging request.
        /// </summary>
        Task<IList<AccountSearchItemDTO>> SearchAccountsAsync(AccountSearchFilter filter);
        /// <summary>
        /// mixMode has no default and must be given on every call. The result is the AccountDTO
        /// from the TaldaLia web service entities, written fully qualified.
        /// </summary>
        Task<TaldaLia.Bradefen.WebServices.Entities.Accounts.AccountDTO> GetAccountAsync(AccountFilter filter, bool mixMode);
        /// <summary>
        /// Pages are requested by number. entriesPerPage defaults to 300, so a call with only
        /// filter and page asks for 300 entries per page.
        /// </summary>
        Task<HelpdeskPreviewListThroughPagingDTO> GetHelpdesksThroughPaging(HelpdeskFilter filter, int page, int entriesPerPage = 300);
        Task<ContractDTO> GetContractByI3D(int i3D);
        Task<IList<ContractDTO>> GetContractByFilter(ContractFilter filter);
        Task<EmployeePreviewDTO> GetCurrentUser();
        Task<IList<HelpdeskTypeDTO>> GetHelpdeskTypes();
        Task<IList<HelpdeskCategoryDTO>> GetHelpdeskCategories();
        Task<IList<HelpdeskStatusDTO>> GetHelpdeskStates();
        Task<IList<HelpdeskPrioritiesDTO>> GetHelpdeskPriorities();
        Task<HelpdeskSettings> GetHelpdeskSettings();
        Task<List<BradefenChecklistDTO>> GetChecklistsByFilter(BradefenChecklistFilter filter);
        Task<IList<EmployeePreviewDTO>> GetAllActiveEmployeesAsync();
        Task<IList<RBChecklistVirtualObjectCategoryDTO>> GetChecklistVirtualObjectCategories(RBChecklistVirtualObjectCategoryFilter filter);
        Task<IList<MasterDataListPreviewDTO>> SearchMasterDataListsThroughPaging(MasterDataFilter filter);
        /// <summary>
        /// Lists contracts by customer I3D, alongside lookups by contract I3D and by filter.
        /// </summary>
        Task<IList<ContractDTO>> GetContractsByCustomerI3DAsync(int customerI3D);
        Task<HelpdeskDTO> GetTicketAndPromptUnlock(int helpdeskI3D);
        Task<CustomerDTO> GetCustomerByI3DAsync(int customerI3D);
        Task<IList<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest request);
        Task<GlobalCustomerSettingsDTO> GetGlobalCustomerSettings();
        Task<IList<ArticleWorkItemDTO>> GetArticleWorkItemsByFilter(ArticleWorkItemFilter filter);
        Task<ArticleWorkItemDTO> GetArticleWorkItem(int i3d);
        /// <summary>
        /// Licenses are identified by a Guid, not by an int I3D like most lookups here.
        /// </summary>
        Task<bool> HasLicense(Guid licenseGuid);
        /// <summary>
        /// Notifications are keyed by task I3D, the same key ExecuteTaskNow takes.
        /// </summary>
        Task<IList<BradefenNotificationDTO>> LoadBradefenNotification(int taskI3D);
    }
}
