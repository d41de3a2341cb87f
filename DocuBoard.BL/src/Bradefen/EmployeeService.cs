/*
 * Wraps remote employee and department operations as awaitable Result values. Each method puts the
 * current TicketManager.Ticket on its outgoing request and sends it through CallAsync on the
 * shared ConnectionGenericRestfulService singleton. It then converts the response with ToResult,
 * or with ToSingleResult for the save. The class keeps no state, so each call carries whatever
 * ticket is current when it runs.
 */
namespace DocuBoard.BL.Bradefen;

using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;
using static TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService;

public class EmployeeService : IEmployeeService
{
    /// <summary>
    /// Returns the logged-in user for the current ticket, typed as a list of preview DTOs rather
    /// than a single employee.
    /// </summary>
    public async Task<Result<List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>>> GetEmployeeFromTicket()
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.GetLoggedInUser(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }

    public async Task<Result<int?>> SaveEmployee(global::Bradefen.Data.WebServices.EmployeeArea.EmployeeDTO employee)
    {
        // This writes the ticket onto the caller's own DTO, so the caller sees the change after
        // the call. A null employee throws here, before any remote call is made.
        employee.Ticket = TicketManager.Ticket;
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.SaveEmployee(employee));

        // ToSingleResult is used here instead of ToResult, which gives a Result<int?> rather than
        // a list.
        return response.ToSingleResult();
    }

    public async Task<Result<List<global::Bradefen.Data.WebServices.EmployeeArea.EmployeeDTO>>> GetAllActivesEmployees()
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.GetAllActiveEmployees(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }

    public async Task<Result<List<global::Bradefen.Data.WebServices.EmployeeArea.EmployeeDTO>>> GetAllInactiveEmployees()
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.GetAllInactiveEmployees(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }

    public async Task<Result<List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>>> GetEmployeePreviews(global::Bradefen.BusinessLogic.Administration.Employees.EmployeeFilter filter)
    {
        // The filter is passed unchanged as Data on the generic request, next to the ticket.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.GetEmployeePreviews(new global::Bradefen.Host.Messages.Request<global::Bradefen.BusinessLogic.Administration.Employees.EmployeeFilter> { Ticket = TicketManager.Ticket, Data = filter }));

        return response.ToResult();
    }
    public async Task<Result<List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeeDepartmentDTO>>> GetEmployeeDepartments()
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.GetEmployeeDepartments(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

        return response.ToResult();
    }

    public async Task<Result> SaveOrUpdateDepartmentList(List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeeDepartmentDTO> departments)
    {
        // The whole department list goes in a single request, and the caller gets back a plain
        // Result with no data.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(j => j.SaveOrUpdateEmployeeDepartments(new global::Bradefen.Host.Messages.Request<List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeeDepartmentDTO>> { Ticket = TicketManager.Ticket, Data = departments }));

        return response.ToResult();
    }
}
