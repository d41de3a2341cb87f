/*
 * Reads IGEL client inventory from the SQL Server database described by a BackupDatabase. It
 * builds a connection string, loads an embedded query and probes which schema name holds a
 * dbversion table. It then rewrites the schema name in the query to match, runs it as an XML query
 * and deserializes the XML into an AssetManagementIgelClient array. Each database step runs inside
 * a DHCPImpersonator scope, and a Windows logon happens only when the connection uses integrated
 * security. SQL errors become a localized error Result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using DocuBoard.BL.DHCP;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Igel;
using DocuBoard.Contracts.Igel.Entities;

namespace DocuBoard.BL.Igel
{
    public class IgelInventoryService : IIgelInventoryService
    {
        /// <summary>
        /// The domain, user and password are used only for the Windows logon. SQL login credentials
        /// come from the BackupDatabase.
        /// </summary>
        public async Task<Result<IList<AssetManagementIgelClient>>> GetAssetManagementIgelClients(string domain, string username, string password, BackupDatabase database)
        {
            string connectionString = CreateSQLConnectionStrings(database);

            Result<IList<AssetManagementIgelClient>> result = await ExecuteStatement(connectionString, domain, username, password);

            return result;
        }

        /// <summary>
        /// SQL authentication is chosen when either the username or the password is non-blank, and
        /// then both values are written. Only when both are blank is integrated security set. The
        /// impersonation checks elsewhere search for that setting's text in the returned string.
        /// </summary>
        private string CreateSQLConnectionStrings(BackupDatabase database)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = database.Server.InstanceName,
                InitialCatalog = database.Server.DatabaseName,
                PersistSecurityInfo = false
            };

            if (!string.IsNullOrWhiteSpace(database.Password) || !string.IsNullOrWhiteSpace(database.Username))
            {
                builder.Password = database.Password;
                builder.UserID = database.Username;
            }
            else
            {
                builder.IntegratedSecurity = true;
            }

            return builder.ConnectionString;
        }

        private async Task<Result<IList<AssetManagementIgelClient>>> ExecuteStatement(string connectionString, string domain, string user, string password)
        {
            // The query is an embedded resource resolved relative to this type's namespace. Its
            // text uses the quoted schema name "IGEL_UMS", which later steps may replace.
            using (var stream = GetType().Assembly.GetManifestResourceStream(GetType(), "Igel.QueryIgelInventory.sql"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                var commandText = await reader.ReadToEndAsync();

                // Probe order matters. The quoted "IGEL_UMS" schema is tried first, and the query
                // text is used unchanged. Only after that is the schema UMS tried, with the schema
                // name in the query replaced.
                if (await TableWithIgelUmsExists(connectionString, domain, user, password, "\"IGEL_UMS\""))
                {
                    return await TryExecuteStatementWithIgelUms(connectionString, domain, user, password, commandText);
                }

                if (await TableWithIgelUmsExists(connectionString, domain, user, password, "UMS"))
                {
                    return await TryExecuteStatementWithUms(connectionString, domain, user, password, commandText.Replace("\"IGEL_UMS\"", "UMS"));
                }

                // When neither probe returns true, the query still runs, using the unquoted name
                // IGEL_UMS.
                return await TryExecuteStatementWithUms(connectionString, domain, user, password, commandText.Replace("\"IGEL_UMS\"", "IGEL_UMS"));
            }
        }

        /// <summary>
        /// Returns true only when the query's single value is 1. The tableSchema argument is placed
        /// into the SQL text exactly as passed. Any exception, including logon or connection
        /// failures, yields false, so the caller simply moves on to the next schema.
        /// </summary>
        private async Task<bool> TableWithIgelUmsExists(string connectionString, string domain, string user, string password, string tableSchema)
        {
            try
            {
                using (var impersonator = new DHCPImpersonator())
                {
                    // Windows logon is attempted only when the connection string contains this
                    // text, ignoring case. SQL logins carry their own credentials in the string.
                    if (connectionString.IndexOf(";INTEGRATED SECURITY=true", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        impersonator.LogOn(domain, user, password);
                    }

                    using (var connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        var command = connection.CreateCommand();
                        command.CommandText = "select case when exists((select * FROM information_schema.tables   where table_schema = " + tableSchema + " AND table_name = 'dbversion')) then 1 else 0 end";
                        var sqlReader = await command.ExecuteReaderAsync();

                        // The CASE query normally returns one row. If several rows came back, only
                        // the last value read would count.
                        if (!sqlReader.HasRows)
                        {
                            return false;
                        }

                        var result = 0;

                        while (await sqlReader.ReadAsync())
                        {
                            result = sqlReader.GetInt32(0);
                        }

                        return result == 1;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Logon, connection and query all sit inside one try. Any SqlException becomes the
        /// localized security-failure message, and any other exception is wrapped by FromException.
        /// </summary>
        private async Task<Result<IList<AssetManagementIgelClient>>> TryExecuteStatementWithIgelUms(string connectionString, string domain, string user, string password, string commandText)
        {
            try
            {
                using (var impersonator = new DHCPImpersonator())
                {
                    if (connectionString.IndexOf(";INTEGRATED SECURITY=true", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        impersonator.LogOn(domain, user, password);
                    }

                    using (var connection = new SqlConnection(connectionString))
                    {
                        connection.Open();
                        var command = connection.CreateCommand();
                        command.CommandText = commandText;
                        // The query must return XML. MoveToContent positions the reader on the
                        // root element before deserialization. If the deserialized object is not
                        // an AssetManagementIgelClient array, the 'as' cast passes null to
                        // AsSuccess.
                        var xmlReader = await command.ExecuteXmlReaderAsync();
                        xmlReader.MoveToContent();
                        object result = new XmlSerializer(typeof(AssetManagementIgelClient[])).Deserialize(xmlReader);
                        return Result<IList<AssetManagementIgelClient>>.AsSuccess(result as AssetManagementIgelClient[]);
                    }
                }
            }
            catch (SqlException)
            {
                var translatedMessage = BradefenLocalization.Instance.GetLocalizedString("AssetManagement", "IgelConnectionSecurityFailureMessage");
                return Result<IList<AssetManagementIgelClient>>.AsError(translatedMessage);
            }
            catch (Exception e)
            {
                return Result<IList<AssetManagementIgelClient>>.FromException(e);
            }
        }

        private async Task<Result<IList<AssetManagementIgelClient>>> TryExecuteStatementWithUms(string connectionString, string domain, string user, string password, string commandText)
        {
            // Unlike TryExecuteStatementWithIgelUms, impersonator creation, logon and
            // SqlConnection construction sit outside the try. Exceptions from those steps
            // therefore propagate to the caller. Only failures from Open onward are turned into a
            // Result.
            using (var impersonator = new DHCPImpersonator())
            {
                if (connectionString.IndexOf(";INTEGRATED SECURITY=true", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    impersonator.LogOn(domain, user, password);
                }

                using (var connection = new SqlConnection(connectionString))
                {
                    try
                    {
                        connection.Open();
                        var command = connection.CreateCommand();
                        command.CommandText = commandText;
                        var xmlReader = await command.ExecuteXmlReaderAsync();
                        xmlReader.MoveToContent();
                        var result = new XmlSerializer(typeof(AssetManagementIgelClient[])).Deserialize(xmlReader);
                        return Result<IList<AssetManagementIgelClient>>.AsSuccess(result as AssetManagementIgelClient[]);
                    }
                    catch (SqlException)
                    {
                        var translatedMessage = BradefenLocalization.Instance.GetLocalizedString("AssetManagement", "IgelConnectionSecurityFailureMessage");
                        return Result<IList<AssetManagementIgelClient>>.AsError(translatedMessage);
                    }
                    catch (Exception e)
                    {
                        return Result<IList<AssetManagementIgelClient>>.FromException(e);
                    }
                }
            }
        }
    }
}
