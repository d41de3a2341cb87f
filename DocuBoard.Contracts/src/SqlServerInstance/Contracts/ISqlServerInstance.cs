/*
 * Discovers SQL Server instances and checks whether one accepts the given domain credentials,
 * reporting that check as a Result with no value.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;

namespace DocuBoard.Contracts.SqlServerInstance.Contracts
{
    public interface ISqlServerinstance
    {
        /// <summary>
        /// The token defaults to default(CancellationToken), which can never be canceled, so
        /// callers that omit it cannot stop the search.
        /// </summary>
        Task<IList<SqlInstanceDataObject>> GetSqlInstancesAsync(IProgress<string> progress, CancellationToken token = default);
        Task<Result> CheckConnectionAsync(SqlInstanceDataObject sqlServer, string domain, string username, string password);
    }
}
