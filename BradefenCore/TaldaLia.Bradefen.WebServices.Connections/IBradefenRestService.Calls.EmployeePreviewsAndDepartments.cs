using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    public partial interface IBradefenRestService
    {
        Task<Response<global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO>> GetEmployeePreviews(Request<global::Bradefen.BusinessLogic.Administration.Employees.EmployeeFilter> request);
        Task<Response> SaveOrUpdateEmployeeDepartments(Request<List<global::Bradefen.Data.WebServices.Administration.Employees.EmployeeDepartmentDTO>> request);
    }
}
