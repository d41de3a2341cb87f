/*
 * Declares a change-log reader with two overloads that return the same list of change logs, one
 * taking a request object and one taking a filter.
 */
using Bradefen.Data.WebServices.ChangeTracking;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.ChangeTracking;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IChangeLogService
    {
        Task<Result<List<ChangeLogDTO>>> GetChangeLogs(GetChangeLogsRequest request);

        /// <summary>
        /// Overload resolution picks this form when a ChangeLogFilter is passed instead of a
        /// GetChangeLogsRequest.
        /// </summary>
        Task<Result<List<ChangeLogDTO>>> GetChangeLogs(ChangeLogFilter filter);
    }
}
