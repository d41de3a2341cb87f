/*
 * Passes list, save, search and delete operations for SQL servers, their instances and their
 * databases to a remote web service, then turns each response into a Result for callers. Every
 * method goes through the shared ConnectionGenericRestfulService.Instance connection and awaits a
 * single CallAsync, so the class keeps no state of its own. The lookups follow a chain: servers
 * are found by customer id, instances by the server id, and databases by the instance id. Apart
 * from the search, every request carries the ticket from TicketManager.
 */
#region Usings

using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

#endregion

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementSqlServerService : IAssetManagementSqlServerService
    {
        /// <summary>
        /// The customer id goes in the CustomerId field of the shared get-all request type; the
        /// other filter fields are left unset.
        /// </summary>
        public async Task<Result<List<AssetManagementSQLServerDTO>>> GetAllAssetManagementSqlServerByCustomer(
            int customerId)
        {
            // TicketManager.Ticket is read inside the lambda, so the request carries whatever
            // ticket is current when CallAsync runs the lambda.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.GetAllAssetManagementSqlServer(new AssetManagementGetAllRequest
                {
                    Ticket = TicketManager.Ticket,
                    CustomerId = customerId
                }));
            return response.ToResult();
        }

        /// <summary>
        /// The saved DTO is returned by the service, and ToSingleResult wraps it as one item rather
        /// than a list.
        /// </summary>
        public async Task<Result<AssetManagementSQLServerDTO>> SaveAssetManagementSqlServer(
            AssetManagementSQLServerDTO assetManagementSqlServerDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.SaveAssetManagementSqlServer(new AssetManagementSaveRequest
                {
                    Ticket = TicketManager.Ticket,
                    AssetManagementSQLServer = assetManagementSqlServerDto
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// The same request type as the server lookup is used, but only SqlServerId is set here.
        /// </summary>
        public async Task<Result<List<AssetManagementSQLInstanceDTO>>> GetAllAssetManagementSqlInstanceBySqlServer(
            int sqlServerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.GetAllAssetManagementSqlInstance(new AssetManagementGetAllRequest
                {
                    Ticket = TicketManager.Ticket,
                    SqlServerId = sqlServerId
                }));
            return response.ToResult();
        }

        public async Task<Result<AssetManagementSQLInstanceDTO>> SaveAssetManagementSqlInstance(
            AssetManagementSQLInstanceDTO assetManagementSqlInstanceDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.SaveAssetManagementSqlInstance(new AssetManagementSaveRequest
                {
                    Ticket = TicketManager.Ticket,
                    AssetManagementSQLInstance = assetManagementSqlInstanceDto
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// This calls the same service operation as the instance-filtered overload below, but sends
        /// a plain Request with only the ticket and no SqlInstanceId.
        /// </summary>
        public async Task<Result<List<AssetManagementSQLDatabaseDTO>>> GetAllAssetManagementSqlDatabases()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.GetAllAssetManagementSQLDatabases(new Request
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.ToResult();
        }

        /// <summary>
        /// Only SqlInstanceId is set, which narrows the shared database operation to one instance.
        /// </summary>
        public async Task<Result<List<AssetManagementSQLDatabaseDTO>>> GetAllAssetManagementSqlDatabaseBySqlInstance(
            int sqlInstanceId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.GetAllAssetManagementSQLDatabases(new AssetManagementGetAllRequest
                {
                    Ticket = TicketManager.Ticket,
                    SqlInstanceId = sqlInstanceId
                }));
            return response.ToResult();
        }

        public async Task<Result<AssetManagementSQLDatabaseDTO>> SaveAssetManagementSqlDatabase(
            AssetManagementSQLDatabaseDTO assetManagementSqlDatabaseDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.SaveAssetManagementSqlDatabase(new AssetManagementSaveRequest
                {
                    Ticket = TicketManager.Ticket,
                    AssetManagementSQLDatabase = assetManagementSqlDatabaseDto
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// This method is an explicit interface implementation, so it can only be called through
        /// IAssetManagementSqlServerService.
        /// </summary>
        async Task<Result<List<AssetManagementSQLDatabaseSearchResultDTO>>> IAssetManagementSqlServerService.
            GetDataBaseBySearchText(AssetManagementSearchDatabaseByNameRequest request)
        {
            // The caller's request is forwarded unchanged, and no ticket is added here. Any ticket
            // the service needs must already be set on it.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.SearchDatabaseByName(request));
            return response.ToResult();
        }

        /// <summary>
        /// The id is sent in a DeleteRequestById, and the result is a plain Result with no payload.
        /// </summary>
        public async Task<Result> DeleteAssetManagementSqlServerById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.DeleteAssetManagementSqlServer(new DeleteRequestById
                {
                    Id = id,
                    Ticket = TicketManager.Ticket
                }));

            return response.ToResult();
        }

        public async Task<Result> DeleteAssetManagementSqlInstaceById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(c => c.DeleteAssetManagementSqlInstance(new DeleteRequestById
                {
                    Id = id,
                    Ticket = TicketManager.Ticket
                }));

            return response.ToResult();
        }
    }
}
