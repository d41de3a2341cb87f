/*
 * Passes DHCP server asset data between the business layer and a remote web service, with one
 * method per remote operation and no state of its own. Every call goes through the shared
 * ConnectionGenericRestfulService.Instance client. The argument is converted with ToRequest, and
 * the response's Success flag decides the outcome. Successful responses are unwrapped with
 * ToResult for lists or ToSingleResult for single saved records. Read and save methods return null
 * on failure rather than a failed Result, so callers must check for null, while the delete method
 * always returns a Result. Exceptions thrown by CallAsync are not caught here and reach the
 * caller.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Thin wrapper over the remote asset management service for DHCP data. Every method makes one
    /// awaited remote call, checks the response's Success flag and, on
    /// failure, logs a warning that names the method and the id used. Data is loaded top down:
    /// configurations by customer id, subnets by configuration id, and ranges, leases and
    /// reservations by subnet id. The ids passed in must come from the level above.
    /// </summary>
    public class AssetManagementDhcpServerService : IAssetManagementDhcpServerService
    {
        /// <summary>
        /// Top level of the hierarchy: the Id of each configuration in the returned list is what
        /// GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration expects as
        /// serverConfigurationId.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerConfigurationDTO>>> GetAllAssetManagementDhcpServerConfigurationByCustomer(
            int customerId)
        {
            // CallAsync is handed a lambda over the remote client rather than a finished request,
            // so the shared instance decides how the call is made. The int id is wrapped by
            // ToRequest before it is sent.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementDhcpServerConfigurationByCustomer(customerId.ToRequest()));

            if (!response.Success)
            {
                // The message names the method and the id passed in, for example
                // "GetAllAssetManagementDhcpServerConfigurationByCustomer failed for 42" when
                // customerId is 42.
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(GetAllAssetManagementDhcpServerConfigurationByCustomer)} failed for {customerId}");
                // Null here, not a failed Result, so a caller that reads the Result without a null
                // test will throw on a failed call.
                return null;
            }

            // ToResult turns the list payload into the Result; it is used only by the list
            // methods, while saves use ToSingleResult.
            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole DTO to the remote create-or-update operation, so the same method serves
        /// new and existing configurations.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerConfigurationDTO>> SaveAssetManagementDhcpServerConfiguration(
            AssetManagementDHCPServerConfigurationDTO assetManagementDhcpServerConfigurationDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerConfiguration(assetManagementDhcpServerConfigurationDto.ToRequest()));

            if (!response.Success)
            {
                // The id comes from the caller's DTO, because a failed response is not read any
                // further.
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerConfiguration)} failed for {assetManagementDhcpServerConfigurationDto.Id}");
                return null;
            }

            // ToSingleResult wraps the one record carried by the response.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Filter records follow the same create-or-update and null-on-failure pattern as
        /// configurations, with the DTO's Id used in the failure log.
        /// </summary>
        public async Task<Result<AssetManagementDHCPFilterRecordDTO>> SaveAssetManagementDhcpFilterRecord(
            AssetManagementDHCPFilterRecordDTO assetManagementDhcpFilterRecordDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpFilterRecord(assetManagementDhcpFilterRecordDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpFilterRecord)} failed for {assetManagementDhcpFilterRecordDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// Second level: serverConfigurationId must be a configuration Id, and the subnets returned
        /// supply the subnetInfoId for the range, lease and reservation reads.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerSubnetInfoDTO>>> GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(
            int serverConfigurationId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(serverConfigurationId.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration)} failed for {serverConfigurationId}");
                return null;
            }

            return response.ToResult();
        }

        /// <summary>
        /// Saves one subnet through the remote create-or-update operation and returns it wrapped by
        /// ToSingleResult, or null on failure.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetInfoDTO>> SaveAssetManagementDhcpServerSubnetInfo(
            AssetManagementDHCPServerSubnetInfoDTO assetManagementDhcpServerSubnetInfoDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerSubnetInfo(assetManagementDhcpServerSubnetInfoDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerSubnetInfo)} failed for {assetManagementDhcpServerSubnetInfoDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// Third level, keyed by a subnet Id. The lease and reservation reads take the same kind of
        /// id, so one subnet can load all three lists.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerSubnetIPRangeDTO>>> GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(subnetInfoId.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ToResult();
        }

        /// <summary>
        /// Unlike its sibling save methods, this name carries the Async suffix, which callers and
        /// the interface must match exactly.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetIPRangeDTO>> SaveAssetManagementDhcpServerSubnetIpRangeAsync(
            AssetManagementDHCPServerSubnetIPRangeDTO assetManagementDhcpServerSubnetIpRangeDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerSubnetIpRange(assetManagementDhcpServerSubnetIpRangeDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerSubnetIpRangeAsync)} failed for {assetManagementDhcpServerSubnetIpRangeDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// Reads the leases of one subnet; an unsuccessful response is logged with subnetInfoId and
        /// returns null.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerSubnetLeaseInfoDTO>>> GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(subnetInfoId.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ToResult();
        }

        /// <summary>
        /// Saves one lease record through the remote create-or-update operation, with the same
        /// null-on-failure contract as the other saves.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetLeaseInfoDTO>> SaveAssetManagementDhcpServerSubnetLeaseInfo(
            AssetManagementDHCPServerSubnetLeaseInfoDTO assetManagementDhcpServerSubnetLeaseInfoDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerSubnetLeaseInfo(assetManagementDhcpServerSubnetLeaseInfoDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerSubnetLeaseInfo)} failed for {assetManagementDhcpServerSubnetLeaseInfoDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// Saves a subnet option. No option read appears in this class, so option lists are not
        /// loaded through it.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetOptionDTO>> SaveAssetManagementDhcpServerSubnetOption(AssetManagementDHCPServerSubnetOptionDTO assetManagementDhcpServerSubnetOptionDto,
            CancellationToken token)
        {
            var response =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerSubnetOption(assetManagementDhcpServerSubnetOptionDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerSubnetOption)} failed for {assetManagementDhcpServerSubnetOptionDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// Reads the host reservations of one subnet, using the same subnetInfoId as the range and
        /// lease reads.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>>> GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(subnetInfoId.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ToResult();
        }

        /// <summary>
        /// Saves one reservation record and returns it wrapped by ToSingleResult, or null when the
        /// call does not succeed.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>> SaveAssetManagementDhcpServerSubnetReservationsHostInfo(
            AssetManagementDHCPServerSubnetReservationsHostInfoDTO assetManagementDhcpServerSubnetReservationsHostInfoDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerSubnetReservationsHostInfo(assetManagementDhcpServerSubnetReservationsHostInfoDto.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(SaveAssetManagementDhcpServerSubnetReservationsHostInfo)} failed for {assetManagementDhcpServerSubnetReservationsHostInfoDto.Id}");
                return null;
            }

            return response.ToSingleResult();
        }

        /// <summary>
        /// The only method that never returns null: both paths build a Result, so callers can read
        /// it directly.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDhcpServerById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementDhcpServer(id.ToRequest()));

            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(
                    $"{nameof(DeleteAssetManagementDhcpServerById)} failed for {id}");
                // A failed call becomes Result(false), the same shape a successful call produces,
                // so the caller checks one value in both cases.
                return new Result(false);
            }

            // On success the Result is built from response.Entity, so the service's own answer,
            // not just the Success flag, decides what the caller sees.
            return new Result(response.Entity);

        }
    }
}
