using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for SQL Server inventory. The objects form a chain of server, instance and
    /// database, and each child list is read by its parent's id. Saving a parent first yields the
    /// id that its children's queries use.
    /// </summary>
    public interface IAssetManagementSqlServerService
    {
        /// <summary>
        /// Service call wrapper to get all sql server items from backend
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSQLServerDTO>>> GetAllAssetManagementSqlServerByCustomer(int customerId);
        /// <summary>
        /// Service call wrapper to save all sql server items from backend
        /// </summary>
        /// <param name="assetManagementSqlServerDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementSQLServerDTO>> SaveAssetManagementSqlServer(AssetManagementSQLServerDTO assetManagementSqlServerDto);
        /// <summary>
        /// Service call wrapper to get all sql instance items from backend
        /// </summary>
        /// <param name="sqlServerId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSQLInstanceDTO>>> GetAllAssetManagementSqlInstanceBySqlServer(int sqlServerId);
        /// <summary>
        /// Service call wrapper to save all sql instance items from backend
        /// </summary>
        /// <param name="assetManagementSqlInstanceDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementSQLInstanceDTO>> SaveAssetManagementSqlInstance(AssetManagementSQLInstanceDTO assetManagementSqlInstanceDto);
        /// <summary>
        /// Service call wrapper to get all sql database items from backend
        /// </summary>
        /// <returns></returns>
        Task<Result<List<AssetManagementSQLDatabaseDTO>>> GetAllAssetManagementSqlDatabases();
        /// <summary>
        /// Service call wrapper to get all sql database items from backend
        /// </summary>
        /// <param name="sqlInstanceId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementSQLDatabaseDTO>>> GetAllAssetManagementSqlDatabaseBySqlInstance(int sqlInstanceId);
        /// <summary>
        /// Service call wrapper to save all sql database items from backend
        /// </summary>
        /// <param name="assetManagementSqlDatabaseDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementSQLDatabaseDTO>> SaveAssetManagementSqlDatabase(AssetManagementSQLDatabaseDTO assetManagementSqlDatabaseDto);
        /// <summary>
        /// Searches databases by a text held in the request and returns search result DTOs rather
        /// than full database DTOs, so the caller may need a second read to get complete records.
        /// </summary>
        Task<Result<List<AssetManagementSQLDatabaseSearchResultDTO>>> GetDataBaseBySearchText(AssetManagementSearchDatabaseByNameRequest request);
        /// <summary>
        /// Service call wrapper to delete a sql server by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Result> DeleteAssetManagementSqlServerById(int id);
        /// <summary>
        /// Service call wrapper to delete a sql instance by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Result> DeleteAssetManagementSqlInstaceById(int id);
    }
}
