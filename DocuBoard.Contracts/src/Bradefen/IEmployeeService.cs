/*
 * Declares employee operations: previews (unfiltered or filtered), active and inactive lists,
 * saving a single employee, and reading and saving departments with their employee lists. Every
 * call returns a Task of Result.
 */
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IEmployeeService
    {
        /// <summary>
        /// Takes no parameters and returns preview DTOs, not full employee DTOs.
        /// </summary>
        Task<Result<List<EmployeePreviewDTO>>> GetEmployeeFromTicket();

        /// <summary>
        /// The payload is a nullable int, so a successful result may still carry no value.
        /// </summary>
        Task<Result<int?>> SaveEmployee(EmployeeDTO employee);
        Task<Result<List<EmployeeDTO>>> GetAllActivesEmployees();

        Task<Result<List<EmployeeDTO>>> GetAllInactiveEmployees();

        Task<Result<List<EmployeePreviewDTO>>> GetEmployeePreviews(EmployeeFilter filter);

        Task<Result<List<EmployeeDepartmentDTO>>> GetEmployeeDepartments();

        /// <summary>
        /// Saves the departments with their employee lists.
        /// </summary>
        Task<Result> SaveOrUpdateDepartmentList(List<EmployeeDepartmentDTO> departments);
    }
}
