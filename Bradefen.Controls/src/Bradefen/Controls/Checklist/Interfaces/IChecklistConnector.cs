using Bradefen.Controls.Checklist.ChecklistViews;
using Bradefen.Controls.Checklist.ChecklistViews.Categories;
using Bradefen.Controls.Checklist.ChecklistViews.Workstep;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;

namespace Bradefen.Controls.Checklist.Interfaces
{
    /// <summary>
    /// The checklist connector.
    /// </summary>
    public interface IChecklistConnector : Bradefen.Controls.PasswordManager.Interfaces.IAccountSearchConnector
    {
        /// <summary>
        /// The save or update checklist recurrence.
        /// </summary>
        /// <param name="recurrence">The recurrence.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistRecurrenceDTO>> SaveOrUpdateChecklistRecurrence(RBChecklistRecurrenceDTO recurrence);

        /// <summary>
        /// The get checklist recurrence.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistRecurrenceDTO>> GetChecklistRecurrence(RBChecklistRecurrenceFilter filter);

        /// <summary>
        /// The delete checklist workplans by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response> DeleteChecklistWorkplansByFilter(RBChecklistWorkplanFilter filter);

        /// <summary>
        /// The get checklist workplans by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistWorkplanDTO>> GetChecklistWorkplansByFilter(RBChecklistWorkplanFilter filter);

        /// <summary>
        /// Fetch all workplans related to a checklist/helpdesk combination.
        /// </summary>
        /// <param name="helpdesk">The helpdesk to fetch the workplans for.</param>
        /// <returns>A collection of workplans if the request succeeded. <see cref="Task"/>.</returns>
        Task<Response<RBChecklistWorkplanDTO>> GetChecklistWorkplansByHelpDesk(HelpdeskPreviewDTO helpdesk);

        /// <summary>
        /// The save or update workplan.
        /// </summary>
        /// <param name="workplan">The workplan.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistWorkplanDTO>> SaveOrUpdateWorkplan(RBChecklistWorkplanDTO workplan);

        /// <summary>
        /// The save or update workstep.
        /// </summary>
        /// <param name="workstep">The workstep.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistWorkstepDTO>> SaveOrUpdateWorksteps(RBChecklistWorkstepDTO workstep);

        /// <summary>
        /// Delete a workstep
        /// </summary>
        /// <param name="filter">The filter to identify the workstep</param>
        Task<Response> DeleteWorkstep(RBChecklistWorkstepFilter filter);

        /// <summary>
        /// The get checklist virtual object categories.
        /// </summary>
        /// <param name="rbChecklistVirtualObjectCategoryFilter">The rb checklist virtual object category filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistVirtualObjectCategoryDTO>> GetChecklistVirtualObjectCategories(RBChecklistVirtualObjectCategoryFilter rbChecklistVirtualObjectCategoryFilter);

        /// <summary>
        /// The get checklist worksteps.
        /// </summary>
        /// <param name="rbChecklistWorkstepFilter">The rb checklist workstep filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistWorkstepDTO>> GetChecklistWorksteps(RBChecklistWorkstepFilter rbChecklistWorkstepFilter);

        /// <summary>
        /// The get checklist virtual objects by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistVirtualObjectDTO>> GetChecklistVirtualObjectsByFilter(RBChecklistVirtualObjectFilter filter);

        /// <summary>
        /// The search accounts through paging.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<AccountSearchItemDTOPagingDTO>> SearchAccountsThroughPaging(string searchText);

        /// <summary>
        /// The save or update virtual object category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        Task<Response<RBChecklistVirtualObjectCategoryDTO>> SaveOrUpdateVirtualObjectCategory(RBChecklistVirtualObjectCategoryDTO category);

        /// <summary>
        /// Removes a checklist assignment from a helpdesk ticket.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Message indicating whether an error occurred.</returns>
        Task<Response> RemoveChecklistToHelpdeskAssignment(ItPlannerChecklistI3DAndHelpdeskI3DRequest request);

        /// <summary>
        /// Gets rights from current user.
        /// </summary>
        /// <returns>Message indicating whether an error occurred.</returns>
        Task<Response<AppRightPreviewDTO>> GetRightsFromCurrentUserAsync();

        /// <summary>
        /// Gets the custom extended search filters for accounts.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>List of extended custom filter items.</returns>
        Task<Response<AccountCustomFilterDTO>> GetCustomAccountExtendedSearchFilters(AccountExtendedSearchFilter request);

        /// <summary>
        /// Searches the accounts.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Search result and binding information.</returns>
        Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest request);

        /// <summary>
        /// Gets all active employees async.
        /// </summary>
        /// <returns>List of all active employees.</returns>
        Task<Response<EmployeePreviewDTO>> GetAllActiveEmployeesAsync();

        /// <summary>
        /// Saves the or update bradefen checklists.
        /// </summary>
        /// <param name="checklists">The checklists.</param>
        Task<Response> SaveOrUpdateBradefenChecklists(List<BradefenChecklistDTO> checklists);

        /// <summary>
        /// Gets the checklists by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of checklists.</returns>
        Task<Response<BradefenChecklistDTO>> GetChecklistsByFilter(BradefenChecklistFilter filter);

        /// <summary>
        /// Gets the checklist by i3 d.
        /// </summary>
        /// <param name="checklistI3D">The checklist i3 d.</param>
        /// <returns>The checklist with the given i3d.</returns>
        Task<Response<BradefenChecklistDTO>> GetChecklistByI3D(int checklistI3D);

        /// <summary>
        /// Saves or updates a checklist.
        /// </summary>
        /// <param name="checklist">The checklist.</param>
        /// <returns>Passed checklist with new i3d if saved.</returns>
        Task<Response<BradefenChecklistDTO>> SaveOrUpdateBradefenChecklist(BradefenChecklistDTO checklist);

        /// <summary>
        /// Deletes a checklist.
        /// </summary>
        /// <param name="checklist">The checklist.</param>
        /// <returns><see cref="Response"/> and wether the object could effectively be deleted.</returns>
        Task<Response<bool>> DeleteBradefenChecklist(BradefenChecklistDTO checklist);

        /// <summary>
        /// Updates the customer mappings for a checklist.
        /// </summary>
        /// <param name="filter">The updates.</param>
        Task<Response> UpdateChecklistCustomerMappings(BradefenChecklistUpdateCustomerMappingsFilter filter);

        /// <summary>
        /// Duplicates a checklist.
        /// </summary>
        /// <param name="checklistI3D">The checklist i3 d.</param>
        /// <returns>The duplicated object.</returns>
        Task<Response<BradefenChecklistDTO>> DuplicateChecklist(int checklistI3D);

        /// <summary>
        /// Assigns a checklist to an object.
        /// </summary>
        /// <param name="checklistI3D">The checklist id.</param>
        /// <param name="objectKind">The object kind.</param>
        /// <param name="objectI3D">The object id.</param>
        /// <returns>Updated checklist.</returns>
        Task<Response<BradefenChecklistDTO>> AssignBradefenChecklistToObject(int checklistI3D, BradefenObjectKindNumeric objectKind, int objectI3D);

        /// <summary>
        /// Gets logged in user.
        /// </summary>
        /// <returns>Message indicating whether an error occurred or the logged in user.</returns>
        Task<Response<EmployeePreviewDTO>> GetLoggedInUser();
    }
}
