using Bradefen.BusinessLogic.Administration.Company;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.BusinessLogic.Warehousing;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Interfaces;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Help;
using Bradefen.Data.WebServices.BranchArea;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Merchandise.MaterialGroups;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Data.WebServices.Warehousing;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Sales.Receipts;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;
using TaldaLia.Bradefen.WebServices.Entities.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using TaldaLia.Bradefen.WebServices.Entities.Warehousing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;

namespace Bradefen.Controls.EmployeeManagement.Interfaces
{
    /// <summary>
    /// Back-end contract for employee management. It also inherits the file system connector
    /// members. Most calls return a Result that has to be checked before its value is used. Some
    /// members return plain values or a bare Task instead, so any failure of those surfaces only as
    /// an exception when they are awaited.
    /// </summary>
    public interface IEmployeeManagementConnector : IBradefenFileSystemConnector
    {
        /// <summary>
        /// Gets the global customer settings.
        /// </summary>
        /// <returns>The global customer settings.</returns>
        Task<Result<GlobalCustomerSettingsDTO>> GetGlobalCustomerSettingsAsync();

        /// <summary>
        /// Check if an app user twoFactorAuthKey exists.
        /// </summary>
        /// <param name="appUserI3D">The app user i3D.</param>
        /// <returns>True if twoFactorAuthKey exists, false otherwise.</returns>
        Task<Result<bool>> AppUserTwoFactorAuthKeyExistsAsync(int appUserI3D);

        /// <summary>
        /// Updates the app user two factor auth key async.
        /// </summary>
        /// <param name="appUserI3D">The app user i3D.</param>
        /// <param name="appUserTwoFactorAuthKey">The app user two factor auth key.</param>
        /// <returns>The result.</returns>
        Task<Result> UpdateAppUserTwoFactorAuthKeyAsync(int appUserI3D, string appUserTwoFactorAuthKey);

        /// <summary>
        /// Saves or updates a app user.
        /// </summary>
        /// <param name="appUser">The appUser.</param>
        /// <returns>The saved app user.</returns>
        Task<Result<AppUserDTO>> SaveOrUpdateAppUserAsync(AppUserDTO appUser);

        /// <summary>
        /// Loads app users matching the filter. As the name states, the password data is excluded,
        /// so a user loaded here should not be passed back to SaveOrUpdateAppUserAsync on the
        /// assumption that the password is included.
        /// </summary>
        Task<Result<IList<AppUserDTO>>> GetFilteredListAppUserWithoutPasswordAsync(AppUserFilter filter);

        /// <summary>
        /// Gets the current user async.
        /// </summary>
        /// <returns>The current user.</returns>
        Task<Result<EmployeePreviewDTO>> GetCurrentUserAsync();

        /// <summary>
        /// Saves or update an employee.
        /// </summary>
        /// <param name="employee">The employee to save.</param>
        /// <returns>The saved employee.</returns>
        Task<Result<EmployeeDTO>> SaveOrUpdateEmployeeAsync(EmployeeDTO employee);

        /// <summary>
        /// Gets a list of all employee departments async.
        /// </summary>
        /// <returns>List of all employee departments.</returns>
        Task<Result<IList<EmployeeDepartmentDTO2>>> GetAllEmployeeDepartments();

        /// <summary>
        /// Gets all active employees async.
        /// </summary>
        /// <returns>List of all active employees.</returns>
        Task<Result<IList<EmployeeDTO>>> GetAllActiveEmployeesAsync();

        /// <summary>
        /// Gets an employee.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <returns>The employee.</returns>
        Task<Result<EmployeeDTO>> GetEmployeeAsync(int employeeI3D);

        /// <summary>
        /// Gets employee previews.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The employee previews.</returns>
        Task<Result<IList<EmployeePreviewDTO>>> GetEmployeePreviewsAsync(EmployeeFilter filter);

        /// <summary>
        /// Gets employee image async.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <returns>Employee image.</returns>
        Task<Result<EmployeeImageDTO>> GetEmployeeImageAsync(int employeeI3D);

        /// <summary>
        /// Gets employee departments async.
        /// </summary>
        /// <returns>List of employee departments.</returns>
        Task<Result<IList<EmployeeDepartmentDTO>>> GetEmployeeDepartmentsAsync();

        /// <summary>
        /// Loads departments in the EmployeeDepartmentDTO2 shape. This is the shape expected by
        /// UpdateEmployeeDepartmentAsync, unlike the one returned by GetEmployeeDepartmentsAsync.
        /// </summary>
        Task<Result<IList<EmployeeDepartmentDTO2>>> GetEmployeeDepartments2Async();

        /// <summary>
        /// Saves a department and returns its I3D in the Result. For a new department this gives
        /// the key needed for later assignment calls.
        /// </summary>
        Task<Result<int>> UpdateEmployeeDepartmentAsync(EmployeeDepartmentDTO2 employeeDepartmentDTO);

        /// <summary>
        /// Gets all department assignments with a particular employee iD.
        /// </summary>
        /// <param name="employeeDepartmentI3D">The employee department i 3 d.</param>
        /// <returns>List of employee department assignments</returns>
        Task<Result<IList<EmployeeDepartmentAssignmentDTO>>> GetDepartmentEmployeeAssignmentsAsync(int employeeDepartmentI3D);

        /// <summary>
        /// Sets department employee assignments.
        /// </summary>
        /// <param name="assignments">The assignments to save.</param>
        Task<Result> SetDepartmentEmployeeAssignmentsAsync(IList<EmployeeDepartmentAssignmentDTO> assignments);

        /// <summary>
        /// Gets employee department assignments async.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <returns>List of department assignments with a particular employee i3D.</returns>
        Task<Result<IList<EmployeeDepartmentAssignmentDTO>>> GetEmployeeDepartmentAssignmentsAsync(int employeeI3D);

        /// <summary>
        /// Sets employee department assignments.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <param name="employeeDepartmentI3Ds">The i3Ds.</param>
        Task<Result> SetEmployeeDepartmentAssignmentsAsync(int employeeI3D, IList<int> employeeDepartmentI3Ds);

        /// <summary>
        /// Gets a list of sales areas.
        /// </summary>
        /// <returns>List of sales areas.</returns>
        Task<Result<IList<SalesAreaDTO>>> GetSalesAreasAsync();

        /// <summary>
        /// Updates a sales area.
        /// </summary>
        /// <param name="salesAreaDTO">The sales area to update.</param>
        /// <returns>I3D of updated sales area.</returns>
        Task<Result<int>> UpdateSalesAreaAsync(SalesAreaDTO salesAreaDTO);

        /// <summary>
        /// Deletes a sales area.
        /// </summary>
        /// <param name="salesAreaDTO">The sales area.</param>
        /// <returns>The result.</returns>
        Task<Result> DeleteSalesArea(SalesAreaDTO salesAreaDTO);

        /// <summary>
        /// Gets a list of employee to sales area mappings.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <returns>List of employee to sales area mappings.</returns>
        Task<Result<IList<EmployeeToSalesAreaDTO2>>> GetEmployeeToSalesAreaMappingsAsync(int employeeI3D);

        /// <summary>
        /// Assigns an employee to sales areas.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <param name="salesAreaI3Ds">The sales area i3Ds.</param>
        /// <returns>The result.</returns>
        Task<Result> AssignEmployeeToSalesAreasAsync(int employeeI3D, IList<int> salesAreaI3Ds);

        /// <summary>
        /// Deletes a support level.
        /// </summary>
        /// <param name="supportLevel">The support level.</param>
        /// <returns>The result.</returns>
        Task<Result> DeleteSupportLevelAsync(SupportLevelDTO supportLevel);

        /// <summary>
        /// Saves a support level.
        /// </summary>
        /// <param name="supportLevel">The support level.</param>
        /// <returns>The saved support level.</returns>
        Task<Result<SupportLevelDTO>> SaveSupportLevelAsync(SupportLevelDTO supportLevel);

        /// <summary>
        /// Gets a list of support levels.
        /// </summary>
        /// <returns>List of support levels.</returns>
        Task<Result<IList<SupportLevelDTO>>> GetSupportLevelsAsync();

        /// <summary>
        /// Deletes a skill group.
        /// </summary>
        /// <param name="skillGroup">The skill group.</param>
        /// <returns>The result.</returns>
        Task<Result> DeleteSkillGroupAsync(SkillGroupDTO skillGroup);

        /// <summary>
        /// Saves a skill group.
        /// </summary>
        /// <param name="skillGroup">The skill group.</param>
        /// <returns>The saved skill group.</returns>
        Task<Result<SkillGroupDTO>> SaveSkillGroupAsync(SkillGroupDTO skillGroup);

        /// <summary>
        /// Gets a list of skill groups.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of skill groups.</returns>
        Task<Result<IList<SkillGroupDTO>>> GetSkillGroupsAsync(SkillgroupFilter filter);

        /// <summary>
        /// Deletes an employee skill.
        /// </summary>
        /// <param name="employeeSkills">The employee skills.</param>
        /// <returns>The result.</returns>
        Task<Result> DeleteEmployeeSkillAsync(EmployeeSkillsDTO employeeSkills);

        /// <summary>
        /// Saves an employee skill.
        /// </summary>
        /// <param name="employeeSkills">The employee skill.</param>
        /// <returns>The saved employee skill.</returns>
        Task<Result<EmployeeSkillsDTO>> SaveEmployeeSkillAsync(EmployeeSkillsDTO employeeSkills);

        /// <summary>
        /// Gets a list of employee skills.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of employee skills.</returns>
        Task<Result<IList<EmployeeSkillsDTO>>> GetEmployeeSkillsAsync(EmployeeSkillsFilter filter);

        /// <summary>
        /// Gets a list of article units async.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of article units.</returns>
        Task<Result<IList<ArticleUnitDTO>>> GetArticleUnitsAsync(ArticleUnitFilter filter);

        /// <summary>
        /// Gets only the active material groups.
        /// </summary>
        /// <returns>List of material groups.</returns>
        Task<Result<IList<MaterialGroupPreviewDTO>>> GetActiveMaterialGroupsAsync();

        /// <summary>
        /// Saves an article async.
        /// </summary>
        /// <param name="article">The article to save.</param>
        /// <returns>The saved article.</returns>
        Task<Result<ArticleDTO>> SaveArticleAsync(ArticleDTO article);

        /// <summary>
        /// Gets a new article async.
        /// </summary>
        /// <returns>a new article.</returns>
        Task<Result<ArticleDTO>> GetNewArticleAsync();

        /// <summary>
        /// Gets article previews.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of article previews.</returns>
        Task<Result<IList<ArticlePreviewDTO>>> GetPreviewArticlesAsync(ArticleCompactFilter filter);

        /// <summary>
        /// Gets a list of employee articles async.
        /// </summary>
        /// <returns>List of employee articles.</returns>
        Task<Result<IList<EmployeeArticleDTO2>>> GetEmployeeArticlesAsync();

        /// <summary>
        /// Sets inactive employees articles as warehouse end of life(EOL).
        /// </summary>
        /// <returns>Updated rows count.</returns>
        Task<Result<int>> SetInactiveEmployeesArticleEOLAsync();

        /// <summary>
        /// Sets employee articles async.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <param name="employeeArticles">The employee articles.</param>
        /// <returns>The result.</returns>
        Task<Result> SetEmployeeArticlesAsync(int employeeI3D, IList<EmployeeArticleDTO2> employeeArticles);

        /// <summary>
        /// Gets a list of branches.
        /// </summary>
        /// <param name="filter">Filter.</param>
        /// <returns>Result with list of branches data.</returns>
        Task<Result<IList<BranchPreviewDTO>>> GetBranchListAsync(BranchFilter filter);

        /// <summary>
        /// Gets cost center list async.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>Result with a list of cost center data.</returns>
        Task<Result<IList<CostCenterDTO>>> GetCostCenterListAsync(CostCenterFilter filter);

        /// <summary>
        /// Gets salutations async.
        /// </summary>
        /// <returns>List of contact salutations.</returns>
        Task<Result<IList<ContactSalutationDTO>>> GetSalutationsAsync();

        /// <summary>
        /// Gets article by article i3D async.
        /// </summary>
        /// <param name="articleI3D">The article i3D.</param>
        /// <returns>Article.</returns>
        Task<Result<ArticleDTO>> GetArticleByArticleI3D(int articleI3D);

        /// <summary>
        /// Transfers customers from old employee to another async.
        /// </summary>
        /// <param name="oldEmployeeI3D">The old employee i3D.</param>
        /// <param name="newEmployeeI3D">The new employee i3D.</param>
        /// <returns>Result message.</returns>
        Task<Result> TransferCustomer(int oldEmployeeI3D, int newEmployeeI3D);

        /// <summary>
        /// Refreshes client-side cached data. It returns a bare Task, so it reports no Result and
        /// any failure shows up only as an exception when awaited. Call it after changes that other
        /// views read from the cache.
        /// </summary>
        Task UpdateCache();

        /// <summary>
        /// Gets storages async.
        /// </summary>
        /// <returns>List of storages.</returns>
        Task<Result<IList<StockDTO>>> GetStorages();

        /// <summary>
        /// Gets the employee management variable settings async.
        /// </summary>
        /// <returns>The employee management variables.</returns>
        Task<Result<EmployeeVariablesDTO>> GetEmployeeManagementVariableSettings();

        /// <summary>
        /// Gets receipt provision employee goals async.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of goals.</returns>
        Task<IList<ReceiptProvisionEmployeeGoalDTO>> GetReceiptProvisionEmployeeGoals(ReceiptProvisionEmployeeGoalFilter filter);

        /// <summary>
        /// Saves receipt provision employee goals async.
        /// </summary>
        /// <param name="employeeI3D">The employee i3D.</param>
        /// <param name="year">The year.</param>
        /// <param name="goals">The goals.</param>
        /// <returns>A task.</returns>
        Task SaveReceiptProvisionEmployeeGoals(int employeeI3D, int year, ReadOnlyCollection<ReceiptProvisionEmployeeGoalDTO> goals);

        /// <summary>
        /// Returns a culture whose currency symbol is set for formatting monetary values such as
        /// provision goals.
        /// </summary>
        Task<CultureInfo> GetCultureInfoWithCurrencySymbol();

        /// <summary>
        /// Reports whether the new provision schemas are in use. The goal views can branch on this
        /// before loading or saving goals.
        /// </summary>
        Task<bool> GetUseNewProvisionSchemas();

        /// <summary>
        /// Loads the RFID tokens of employees that match the filter.
        /// </summary>
        Task<Result<IList<EmployeeRfidTokenDTO>>> GetEmployeeRfidTokensByFilterAsync(EmployeeRfidTokenFilter filter);

        /// <summary>
        /// Saves a new token or updates an existing one, and returns the stored token, which
        /// includes its I3D.
        /// </summary>
        Task<Result<EmployeeRfidTokenDTO>> SaveOrUpdateEmployeeRfidTokenAsync(EmployeeRfidTokenDTO employeeRfidToken);

        /// <summary>
        /// Deletes a single token by its I3D. The returned Result has to be checked to confirm the
        /// delete.
        /// </summary>
        Task<Result> DeleteEmployeeRfidTokenAsync(int employeeRfidTokenI3D);
    }
}
