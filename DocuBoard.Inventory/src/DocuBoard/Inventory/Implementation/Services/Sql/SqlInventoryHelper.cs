using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Services
{
    /// <summary>
    /// Inventories SQL Server instances: one record per server with its instances, and per
    /// instance the databases it holds (sys.databases).
    /// </summary>
    public class SqlInventoryHelper
    {
        private readonly IImageService _imageService;
        private readonly IBradefenLocalization _localization;
        private readonly IInventoryLogger _logger;

        public SqlInventoryHelper(IImageService imageService, IBradefenLocalization localization, IInventoryLogger logger)
        {
            _imageService = imageService;
            _localization = localization;
            _logger = logger;
        }

        public IVariableWizardTaskResult TaskResult { get; set; }

        /// <summary>
        /// Creates the sub result that GetSqlInformation reports its progress on.
        /// </summary>
        public IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            TaskResult = parentResult.CreateSubResult("SQL Server", _localization.GetLocalizedString("16267", "Warte auf Beginn..."), false, _imageService.SqlServer);
            return TaskResult;
        }

        /// <summary>
        /// Instances are grouped by server name. An instance without its own SQL login is read with
        /// Windows authentication under the given domain login (none when the user name is empty).
        /// An instance that cannot be read is logged and kept without databases; cancellation stops
        /// before the next instance.
        /// </summary>
        public async Task<Result<List<AssetManagementSQLServerDTO>>> GetSqlInformation(List<SqlInstanceDataObject> sqlServers, string domain, string username, string password, CancellationToken token)
        {
            var servers = new List<AssetManagementSQLServerDTO>();
            if (sqlServers == null)
            {
                return Result<List<AssetManagementSQLServerDTO>>.AsSuccess(servers);
            }

            foreach (var serverInstances in sqlServers.GroupBy(instance => instance.ServerName, StringComparer.OrdinalIgnoreCase))
            {
                var server = new AssetManagementSQLServerDTO
                {
                    DeviceName = serverInstances.Key,
                    AssetManagementSQLInstanceList = new List<AssetManagementSQLInstanceDTO>()
                };
                servers.Add(server);

                foreach (SqlInstanceDataObject sqlInstance in serverInstances)
                {
                    if (token.IsCancellationRequested)
                    {
                        return Result<List<AssetManagementSQLServerDTO>>.AsSuccess(servers);
                    }

                    TaskResult?.UpdateWorkingMessage(sqlInstance.GetFullServerName());
                    var instance = new AssetManagementSQLInstanceDTO { InstanceName = sqlInstance.InstanceName };
                    server.AssetManagementSQLInstanceList.Add(instance);

                    // Read on one thread from logon to undo: the impersonation belongs to that thread.
                    var databases = await Task.Run(() => ReadDatabases(sqlInstance, domain, username, password, token)).ConfigureAwait(false);
                    if (databases.IsError)
                    {
                        _logger.Error($"SQL inventory of '{sqlInstance.GetFullServerName()}': {databases.Message}", databases.Exception);
                        continue;
                    }
                    instance.AssetManagementSQLDatabaseList = databases.Data;
                }
            }

            return Result<List<AssetManagementSQLServerDTO>>.AsSuccess(servers);
        }

        private static Result<List<AssetManagementSQLDatabaseDTO>> ReadDatabases(SqlInstanceDataObject sqlInstance, string domain, string username, string password, CancellationToken token)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = sqlInstance.GetFullServerName(),
                InitialCatalog = "master",
                ConnectTimeout = 15
            };
            if (sqlInstance.UseSqlServerAuthentification)
            {
                builder.UserID = sqlInstance.Username;
                builder.Password = sqlInstance.Password;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }

            try
            {
                using (var impersonator = sqlInstance.UseSqlServerAuthentification || string.IsNullOrWhiteSpace(username) ? null : new RemoteImpersonatorBase())
                {
                    if (impersonator != null)
                    {
                        var impersonation = impersonator.Impersonate(domain, username, password);
                        if (impersonation.IsError)
                        {
                            return Result<List<AssetManagementSQLDatabaseDTO>>.AsError(impersonation.Message);
                        }
                    }

                    using (var connection = new SqlConnection(builder.ConnectionString))
                    {
                        connection.Open();
                        using (var command = new SqlCommand("SELECT name FROM sys.databases ORDER BY name", connection))
                        using (token.Register(command.Cancel))
                        using (var reader = command.ExecuteReader())
                        {
                            var databases = new List<AssetManagementSQLDatabaseDTO>();
                            while (reader.Read())
                            {
                                databases.Add(new AssetManagementSQLDatabaseDTO { DatabaseName = reader.GetString(0) });
                            }
                            return Result<List<AssetManagementSQLDatabaseDTO>>.AsSuccess(databases);
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException)
            {
                return Result<List<AssetManagementSQLDatabaseDTO>>.FromException(ex, ex.Message);
            }
        }
    }
}
