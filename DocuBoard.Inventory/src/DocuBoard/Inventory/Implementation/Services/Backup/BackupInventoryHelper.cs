/*
 * Reads backup job history for one supported backup product from its SQL Server database and turns
 * each row into an AssetManagementBackupJobDTO. InventoryBackup builds a connection string from
 * the BackupDatabase and loads the product's query from an embedded resource. It runs the query,
 * under impersonation when Windows authentication is used, and then maps each job's raw status
 * code to a BackupStatus through a nested per-product class. Progress and failures are reported
 * through TaskResult, which CreateTaskResult sets up and which may stay null, since every use goes
 * through a null-conditional call. Cancelled or failed runs yield null rather than an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using System.Threading;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using System.Xml;
using System.Text;
using System;

namespace DocuBoard.Inventory.Implementation.Services.Backup;

/// <summary>
/// BackupInventoryHelper class.
/// </summary>
public class BackupInventoryHelper
{
    /// <summary>
    /// Handed to the impersonator that wraps the database connection.
    /// </summary>
    private readonly IInventoryLogger _logger;
    /// <summary>
    /// Supplies only the icon for the sub-result created in CreateTaskResult.
    /// </summary>
    private readonly IImageService _imageService;
    /// <summary>
    /// Resolves the user-facing status texts; each lookup passes a German fallback string alongside
    /// the key.
    /// </summary>
    private readonly IBradefenLocalization _localization;

    /// <summary>
    /// Initializes a new BackupInventoryHelper instance.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="imageService"></param>
    /// <param name="localization"></param>
    public BackupInventoryHelper(IInventoryLogger logger, IImageService imageService, IBradefenLocalization localization)
    {
        _logger = logger;
        _imageService = imageService;
        _localization = localization;
    }

    /// <summary>
    ///     Runs the inventory.
    /// </summary>
    /// <param name="product"></param>
    /// <param name="database"></param>
    /// <param name="domain"></param>
    /// <param name="username"></param>
    /// <param name="password"></param>
    /// <param name="token"></param>
    public List<AssetManagementBackupJobDTO> InventoryBackup(SupportedBackupProducts product,
        BackupDatabase database, string domain, string username, string password, CancellationToken token)
    {
        // The database credentials decide between SQL and Windows authentication here; the domain,
        // username and password parameters are separate Windows credentials used only for
        // impersonation.
        var sqlConnections = CreateSQLConnectionStrings(database);
        var sqlStatement = GetSqlStatement(product);

        // Returns null when the token was already cancelled or the query failed, so callers must
        // check for null, not for an empty list.
        var jobs = GetBackupJobs(sqlStatement, sqlConnections, domain, username, password, database.Server.InstanceName,
            token);
        // The queries answer each product's own status codes.
        jobs?.ForEach(job => AdjustBackupJobs(product, job));
        // Exceptions thrown while adjusting, such as an unsupported product or Veeam text that is
        // not valid XML, are not caught in this method and reach the caller.
        return jobs;
    }

    /// <summary>
    /// Gets the sql statement related to the given backup product.
    /// </summary>
    /// <param name="product"></param>
    /// <returns></returns>
    private string GetSqlStatement(SupportedBackupProducts product)
    {
        // The resource name is the enum member's name, e.g. SupportedBackupProducts.Veeam gives
        // "Veeam.sql", looked up in the namespace of this class, so each product needs a matching
        // embedded .sql file.
        var resourceName = string.Format("{0}.sql", product);
        using (var queryStream = GetType().Assembly.GetManifestResourceStream(GetType(), resourceName))
        {
            using (var reader = new StreamReader(queryStream, System.Text.Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Creates a connection string from the given database instance.
    /// </summary>
    /// <param name="database"></param>
    /// <returns></returns>
    private string CreateSQLConnectionStrings(BackupDatabase database)
    {
        string dataSource;

        // Example: with no port, "SRV01\SQLEXPRESS" is used as the source and a plain "SRV01"
        // falls back to the device name; with port "1433" the source becomes "DeviceName,1433".
        if (string.IsNullOrWhiteSpace(database.Port))
        {
            dataSource = database.Server.InstanceName.Contains("\\")
                ? database.Server.InstanceName // There is already an instance name declared. Use it!
                : database.Server.DeviceName; // Connect to the default instance. NO instance name declared!
        }
        else
        {
            dataSource = database.Server.DeviceName + "," + database.Port; // Connect via static port
        }

        var sqlBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
        sqlBuilder.Add("Server", dataSource);
        sqlBuilder.Add("Database", database.Server.DatabaseName);

        // Either a user name or a password is enough to switch to SQL authentication; only when
        // both are blank does the connection use integrated security.
        if (!string.IsNullOrWhiteSpace(database.Password) || !string.IsNullOrWhiteSpace(database.Username))
        {
            sqlBuilder.Password = database.Password;
            sqlBuilder.UserID = database.Username;
        }
        else
        {
            // GetBackupJobs detects this setting by finding "Integrated" in the resulting string
            // and then logs on with the supplied Windows account.
            sqlBuilder.IntegratedSecurity = true;
        }

        return sqlBuilder.ConnectionString;
    }

    /// <summary>
    /// Gets a list of backup jobs
    /// </summary>
    /// <param name="sqlStatement"></param>
    /// <param name="connectionString"></param>
    /// <param name="domain"></param>
    /// <param name="user"></param>
    /// <param name="password"></param>
    /// <param name="instance"></param>
    /// <param name="token"></param>
    /// <returns></returns>
    private List<AssetManagementBackupJobDTO> GetBackupJobs(string sqlStatement,
        string connectionString, string domain, string user, string password, string instance, CancellationToken token)
    {
        // Cancellation is checked only once, before connecting; a cancel after this point does not
        // stop the running query.
        if (token.IsCancellationRequested)
        {
            TaskResult?.CancelTask(
                _localization.GetLocalizedString("16097", "Der Vorgang wurde durch den Benutzer abgebrochen."), null,
                VariableWizardSuccessState.Error);
            return null;
        }

        // The connection is opened and disposed inside the impersonator's scope, so with Windows
        // authentication it authenticates as the logged-on account.
        using (var impersonator = new DHCPImpersonator(_logger))
        {
            if (connectionString.Contains("Integrated"))
            {
                impersonator.LogOn(domain, user, password);
            }
            using (var con = new SqlConnection(connectionString))
            {
                try
                {
                    con.Open();

                    var command = con.CreateCommand();
                    command.CommandText = sqlStatement;
                    // The query must return the columns JobID, Name, AdditionalInformation,
                    // StartTime, EndTime, Reason, Status, BackupKind and BackupVersion; a missing
                    // column throws and ends up in the general catch below.
                    var reader = command.ExecuteReader();

                    var dataTable = new DataTable();
                    dataTable.Load(reader);

                    // Status still holds the product's raw code here and is only translated later
                    // by AdjustBackupJobs. BackupKind must name a BackupProduct member; an unknown
                    // or null value makes Enum.Parse throw, which the general catch turns into a
                    // cancelled task.
                    var result = dataTable.Rows.Cast<DataRow>().Select(row => new AssetManagementBackupJobDTO
                    {
                        JobId = ValueFromDataRow<string>("JobID", row),
                        Name = ValueFromDataRow<string>("Name", row),
                        AdditionalInformation = ValueFromDataRow<string>("AdditionalInformation", row),
                        StartTime = ValueFromDataRow<DateTime>("StartTime", row),
                        EndTime = ValueFromDataRow<DateTime>("EndTime", row),
                        ErrorReason = ValueFromDataRow<string>("Reason", row),
                        Status = (BackupStatus)ValueFromDataRow<int>("Status", row),
                        Product = (BackupProduct)Enum.Parse(typeof(BackupProduct),
                            ValueFromDataRow<string>("BackupKind", row)),
                        ProductVersion = ValueFromDataRow<string>("BackupVersion", row)

                    }).ToList();

                    // A DBNull start or end time arrives as DateTime.MinValue (year 1); adding
                    // 1980 years moves it to 1 January 1981.
                    foreach (var UnknownDateTime in result)
                    {
                        if (UnknownDateTime.StartTime == DateTime.MinValue)
                        {
                            UnknownDateTime.StartTime = UnknownDateTime.StartTime.AddYears(1980);
                        }

                        if (UnknownDateTime.EndTime == DateTime.MinValue)
                        {
                            UnknownDateTime.EndTime = UnknownDateTime.EndTime.AddYears(1980);
                        }
                    }

                    // Marks the sub-result finished only on success; the catches below cancel it
                    // instead and fall through to return null.
                    TaskResult?.FinishTask(_localization.GetLocalizedString("21864", "Inventarisierung abgeschlossen."));
                    return result;
                }
                catch (SqlException e)
                {
                    // SQL errors get a localized hint about a wrong or unsupported database,
                    // followed by the driver message on a new line.
                    TaskResult?.CancelTask(
                        _localization.GetLocalizedString("22073",
                            "Die Backup-Daten konnten nicht ausgelesen werden. Eventuell haben Sie nicht die richtige Datenbank ausgewählt, oder diese Datenbank wird aktuell nicht unterstützt.") +
                        Environment.NewLine + e.Message, null, VariableWizardSuccessState.Error);
                }
                catch (Exception e)
                {
                    // Any other failure, including a bad BackupKind or an invalid cast, reports
                    // only the exception message.
                    TaskResult?.CancelTask(e.Message, null, VariableWizardSuccessState.Error);
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Initializes the TaskResult parent variable based on the given parent IVariableWizardTaskResult
    /// </summary>
    /// <param name="parentResult"></param>
    /// <returns></returns>
    public IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
        // Call this before InventoryBackup if progress should be shown; it creates a "Backup"
        // sub-result under the parent with a waiting text and the backup icon, and stores it for
        // the later finish or cancel calls.
        TaskResult = parentResult.CreateSubResult("Backup",
            _localization.GetLocalizedString("16267", "Warte auf Beginn..."), imageUri: _imageService.Backup);
        return TaskResult;
    }

    /// <summary>
    /// Null until CreateTaskResult runs or a caller sets it; every use here tolerates null.
    /// </summary>
    public IVariableWizardTaskResult TaskResult { get; set; }

    /// <summary>
    /// Gets the value from a <see cref="DataRow"/> via the columnName specified in <see cref="T" />. null is returned if the value is <see cref="DBNull"/>.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="columnName"></param>
    /// <param name="dataRow"></param>
    /// <returns></returns>
    private T ValueFromDataRow<T>(string columnName, DataRow dataRow)
    {
        // DBNull yields default(T): null for strings, 0 for int and DateTime.MinValue for
        // DateTime.
        if (dataRow[columnName] is DBNull)
        {
            return default(T);
        }

        // This is an unboxing cast, so T must match the column's CLR type exactly; requesting int
        // from a smallint column, for example, throws InvalidCastException.
        return (T)dataRow[columnName];
    }

    /// <summary>
    /// Adjusts the name of a backup job to make it more readable.
    /// </summary>
    /// <param name="product"></param>
    /// <param name="job"></param>
    private void AdjustBackupJobs(SupportedBackupProducts product, AssetManagementBackupJobDTO job)
    {
        // The product passed by the caller picks the mapping, not the BackupKind read from each
        // row.
        switch (product)
        {
            case SupportedBackupProducts.Veeam:
                Veeam.Adjust(job);
                break;
            case SupportedBackupProducts.Symantec:
                Symantec.Adjust(job);
                break;
            case SupportedBackupProducts.Arcserve:
                Arcserve.Adjust(job);
                break;
            case SupportedBackupProducts.Acronis:
                Acronis.Adjust(job);
                break;
            default:
                // Thrown for any product without a nested mapping class.
                throw new ArgumentOutOfRangeException(nameof(product));
        }
    }

    /// <summary>
    /// Container class for making all related status code for Veeam more accessible.
    /// </summary>
    private class Veeam
    {
        /// <summary>
        /// Adjusts a Veeam job and make it more readable for DocuBoard (eg. Veeam status is kept, but a DocuBoard one is added as well)
        /// </summary>
        /// <param name="job"></param>
        public static void Adjust(AssetManagementBackupJobDTO job)
        {
            // Only rows whose BackupKind is Veeam or VeeamOne are changed; any other kind keeps
            // its raw status.
            if (job.Product == BackupProduct.Veeam)
            {
                job.Status = GetVeeamStatus((int)job.Status);
                // Only Veeam jobs, not Veeam ONE, have their AdditionalInformation reformatted
                // from XML.
                StripXml(job);
            }
            if (job.Product == BackupProduct.VeeamOne)
            {
                job.Status = GetVeeamOneStatus((int)job.Status);
            }
        }

        /// <summary>
        /// Rewrites the XML in AdditionalInformation as one line per child element: the element
        /// name with its first letter capitalized, a space, then its text; e.g.
        /// &lt;r&gt;&lt;result&gt;Success&lt;/result&gt;&lt;/r&gt; gives "Result Success". If the
        /// root has no children the text stays unchanged.
        /// </summary>
        private static void StripXml(AssetManagementBackupJobDTO backupJob)
        {
            var doc = new XmlDocument();
            doc.LoadXml(backupJob.AdditionalInformation);
            var transformedInformation = new StringBuilder();
            foreach (XmlNode childNode in doc.DocumentElement.ChildNodes)
            {
                transformedInformation.Append(char.ToUpper(childNode.Name[0]));
                transformedInformation.Append(childNode.Name.Substring(1));
                transformedInformation.Append(' ');
                transformedInformation.AppendLine(childNode.InnerText);
                // Assigning inside the loop leaves the full text after the last child; the result
                // ends with a line break.
                backupJob.AdditionalInformation = transformedInformation.ToString();
            }
        }

        /// <summary>
        /// Veeam codes 0, 1 and 2 map to Ok, Error and Warning; any other code becomes Unknown.
        /// </summary>
        private static BackupStatus GetVeeamStatus(int veeamStatus)
        {
            switch (veeamStatus)
            {
                case 0:
                    return BackupStatus.Ok;
                case 1:
                    return BackupStatus.Error;
                case 2:
                    return BackupStatus.Warning;
            }

            return BackupStatus.Unknown;
        }

        /// <summary>
        /// Veeam ONE uses a shifted scale: 2, 3 and 4 map to Ok, Error and Warning, so a raw 0
        /// becomes Unknown here rather than Ok.
        /// </summary>
        private static BackupStatus GetVeeamOneStatus(int veeamOneStatus)
        {
            switch (veeamOneStatus)
            {
                case 2:
                    return BackupStatus.Ok;
                case 3:
                    return BackupStatus.Error;
                case 4:
                    return BackupStatus.Warning;
            }

            return BackupStatus.Unknown;
        }
    }

    private class Symantec
    {
        /// <summary>
        /// Maps every job regardless of its BackupKind.
        /// </summary>
        public static void Adjust(AssetManagementBackupJobDTO job)
        {
            job.Status = GetSymantecStatus((int)job.Status);
        }

        /// <summary>
        /// Code 19 means Ok, 1 Warning and 6 Error; all others become Unknown.
        /// </summary>
        private static BackupStatus GetSymantecStatus(int symantecStatus)
        {
            switch (symantecStatus)
            {
                case 6:
                    return BackupStatus.Error;
                case 1:
                    return BackupStatus.Warning;
                case 19:
                    return BackupStatus.Ok;
            }

            return BackupStatus.Unknown;
        }
    }

    private class Arcserve
    {
        public static void Adjust(AssetManagementBackupJobDTO job)
        {
            job.Status = GetArcserveStatus((int)job.Status);
        }

        /// <summary>
        /// Codes 1, 2 and 3 map to Ok, Error and Warning, the same scale Acronis uses below.
        /// </summary>
        private static BackupStatus GetArcserveStatus(int arceserveStatus)
        {
            switch (arceserveStatus)
            {
                case 1:
                    return BackupStatus.Ok;
                case 2:
                    return BackupStatus.Error;
                case 3:
                    return BackupStatus.Warning;
            }

            return BackupStatus.Unknown;
        }
    }

    private class Acronis
    {
        public static void Adjust(AssetManagementBackupJobDTO job)
        {
            job.Status = GetAcronisStatus((int)job.Status);
        }

        /// <summary>
        /// Same 1/2/3 scale as Arcserve; any other code, including 0, becomes Unknown.
        /// </summary>
        private static BackupStatus GetAcronisStatus(int acronisStatus)
        {
            switch (acronisStatus)
            {
                case 1:
                    return BackupStatus.Ok;
                case 2:
                    return BackupStatus.Error;
                case 3:
                    return BackupStatus.Warning;
            }

            return BackupStatus.Unknown;
        }
    }
}
