/*
 * Finds SQL Server instances visible on the network and tests whether a chosen instance accepts a
 * connection. Discovery runs the blocking enumerator on a worker thread and maps each returned row
 * to a server and instance name pair. The connection check can first log on under other
 * credentials, then builds a connection string to the master database and opens it. Discovery
 * errors are logged and rethrown, while connection errors are logged and returned as a failed
 * Result.
 */
using DocuBoard.BL.DHCP;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.SqlServerInstance.Contracts;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.SqlServerInstance
{
    public class SqlServerinstance : ISqlServerinstance
    {
        public async Task<IList<SqlInstanceDataObject>> GetSqlInstancesAsync(IProgress<string> progress, CancellationToken token)
        {
            progress.Report(BradefenLocalization.Instance.GetLocalizedString("sql", "allInstances"));

            try
            {
                // Task.Run keeps the synchronous GetDataSources off the caller's thread; the token
                // is only checked before the task starts and does not stop an enumeration already
                // under way.
                var ds = await Task.Run(() => SqlDataSourceEnumerator.Instance.GetDataSources(), token);

                var instances = ds.AsEnumerable()
                .Select(s => new SqlInstanceDataObject { ServerName = s.Field<string>("ServerName"), InstanceName = s.Field<string>("InstanceName") }).Distinct().ToList();
                return instances;
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Fatal("GetSqlInstancesAsync", ex);
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
            
        }

        public async Task<Result> CheckConnectionAsync(SqlInstanceDataObject sqlServer, string domain, string username, string password)
        {
            try
            {
                using (var imp = new DHCPImpersonator())
                {
                    // With no username, the connection is attempted under the current identity.
                    if (!string.IsNullOrWhiteSpace(username))
                    {
                        imp.CrossDomainLogOn(domain, username, password);
                    }

                    string strConn = GetConnectionStringToMasterDatabase(sqlServer);
                    using (var conn = new SqlConnection(strConn))
                    {
                        // Any failure to open, such as a login or network error, goes to the catch
                        // and becomes a failed Result instead of propagating.
                        await conn.OpenAsync();
                        return Result.AsSuccess();
                    }
                }
                    
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error($"Error connecting to Sql Server {sqlServer.InstanceName}");
                return Result.FromException(ex);
            }
        }

        private string GetConnectionStringToMasterDatabase(SqlInstanceDataObject sqlServer)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                DataSource = sqlServer.GetFullServerName(),
                InitialCatalog = "master",
            };

            // SQL authentication uses the credentials stored on the instance object; otherwise the
            // connection authenticates with the Windows identity in effect.
            if (sqlServer.UseSqlServerAuthentification)
            {
                builder.IntegratedSecurity = false;
                builder.UserID = sqlServer.Username;
                builder.Password = sqlServer.Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }

            return builder.ToString();
        }
    }
}
