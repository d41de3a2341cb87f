using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Thin wrapper over the remote asset management service for DHCP data. Every method makes one
    /// awaited remote call, checks the response with DbgHelper.CheckResponseSuccess and, on
    /// failure, logs a warning that names the method and the id used. Data is loaded top down:
    /// configurations by customer id, subnets by configuration id, and ranges, leases and
    /// reservations by subnet id. The ids passed in must come from the level above.
    /// </summary>
    public class AssetManagementDhcpServerService : IAssetManagementDhcpServerService
    {
        /// <summary>
        /// Loads the server configurations for one customer. Their ids are the input for
        /// GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerConfigurationDTO>>> GetAllAssetManagementDhcpServerConfigurationByCustomer(
            int customerId)
        {
            var response = await App.Connection.Service.AssetManagement
                .GetAllAssetManagementDhcpServerConfigurationByCustomerAsync(customerId);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(GetAllAssetManagementDhcpServerConfigurationByCustomer)} failed for {customerId}");
                // On a failed call this returns null instead of a failed Result. Callers must
                // check for null before reading the result. The warning logged here is the only
                // record of the failure.
                return null;
            }

            return response.ResponseData;
        }

        /// <summary>
        /// The service decides whether to create or update the record. Failures are logged with the
        /// Id of the configuration that was sent, not with any Id assigned by the service.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerConfigurationDTO>> SaveAssetManagementDhcpServerConfiguration(
            AssetManagementDHCPServerConfigurationDTO assetManagementDhcpServerConfigurationDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpServerConfigurationAsync(
                    assetManagementDhcpServerConfigurationDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerConfiguration)} failed for {assetManagementDhcpServerConfigurationDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        /// <summary>
        /// Saves a filter record through the service's create-or-update call. Failures are logged
        /// with the Id of the record that was sent.
        /// </summary>
        public async Task<Result<AssetManagementDHCPFilterRecordDTO>> SaveAssetManagementDhcpFilterRecord(
            AssetManagementDHCPFilterRecordDTO assetManagementDhcpFilterRecordDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpFilterRecordAsync(
                    assetManagementDhcpFilterRecordDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpFilterRecord)} failed for {assetManagementDhcpFilterRecordDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        /// <summary>
        /// Loads the subnets of one server configuration. Each subnet id is the key for loading its
        /// ranges, leases and reservations.
        /// </summary>
        public async Task<Result<List<AssetManagementDHCPServerSubnetInfoDTO>>> GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(
            int serverConfigurationId)
        {
            var response = await App.Connection.Service.AssetManagement
                .GetAllAssetManagementDhcpServerSubnetInfoByServerConfigurationAsync(serverConfigurationId);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration)} failed for {serverConfigurationId}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<AssetManagementDHCPServerSubnetInfoDTO>> SaveAssetManagementDhcpServerSubnetInfo(
            AssetManagementDHCPServerSubnetInfoDTO assetManagementDhcpServerSubnetInfoDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpServerSubnetInfoAsync(
                    assetManagementDhcpServerSubnetInfoDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerSubnetInfo)} failed for {assetManagementDhcpServerSubnetInfoDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<List<AssetManagementDHCPServerSubnetIPRangeDTO>>> GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await App.Connection.Service.AssetManagement
                .GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfoAsync(subnetInfoId);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<AssetManagementDHCPServerSubnetIPRangeDTO>> SaveAssetManagementDhcpServerSubnetIpRangeAsync(
            AssetManagementDHCPServerSubnetIPRangeDTO assetManagementDhcpServerSubnetIpRangeDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpServerSubnetIpRangeAsync(
                    assetManagementDhcpServerSubnetIpRangeDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerSubnetIpRangeAsync)} failed for {assetManagementDhcpServerSubnetIpRangeDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<List<AssetManagementDHCPServerSubnetLeaseInfoDTO>>> GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await App.Connection.Service.AssetManagement
                .GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfoAsync(subnetInfoId);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<AssetManagementDHCPServerSubnetLeaseInfoDTO>> SaveAssetManagementDhcpServerSubnetLeaseInfo(
            AssetManagementDHCPServerSubnetLeaseInfoDTO assetManagementDhcpServerSubnetLeaseInfoDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpServerSubnetLeaseInfoAsync(
                    assetManagementDhcpServerSubnetLeaseInfoDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerSubnetLeaseInfo)} failed for {assetManagementDhcpServerSubnetLeaseInfoDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        /// <summary>
        /// Saves a single subnet option through the service's create-or-update call. On failure it
        /// returns null like the other save methods.
        /// </summary>
        public async Task<Result<AssetManagementDHCPServerSubnetOptionDTO>> SaveAssetManagementDhcpServerSubnetOption(AssetManagementDHCPServerSubnetOptionDTO assetManagementDhcpServerSubnetOptionDto,
            CancellationToken token)
        {
            var response =
                await App.Connection.Service.AssetManagement
                    .CreateOrUpdateAssetManagementDhcpServerSubnetOptionAsync(
                        assetManagementDhcpServerSubnetOptionDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerSubnetOption)} failed for {assetManagementDhcpServerSubnetOptionDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<List<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>>> GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(
            int subnetInfoId)
        {
            var response = await App.Connection.Service.AssetManagement
                .GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfoAsync(subnetInfoId);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo)} failed for {subnetInfoId}");
                return null;
            }

            return response.ResponseData;
        }

        public async Task<Result<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>> SaveAssetManagementDhcpServerSubnetReservationsHostInfo(
            AssetManagementDHCPServerSubnetReservationsHostInfoDTO assetManagementDhcpServerSubnetReservationsHostInfoDto)
        {
            var response = await App.Connection.Service.AssetManagement
                .CreateOrUpdateAssetManagementDhcpServerSubnetReservationsHostInfoAsync(
                    assetManagementDhcpServerSubnetReservationsHostInfoDto);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(SaveAssetManagementDhcpServerSubnetReservationsHostInfo)} failed for {assetManagementDhcpServerSubnetReservationsHostInfoDto.Id}");
                return null;
            }

            return response.ResponseData;
        }

        /// <summary>
        /// Deletes the DHCP server with the given id through the remote service. The shown code
        /// does not delete any subnets, ranges, leases, options or reservations under it.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDhcpServerById(int id)
        {
            var response = await App.Connection.Service.AssetManagement
                .DeleteAssetManagementDhcpServerAsync(id);

            if (!DbgHelper.CheckResponseSuccess(response))
            {
                LogManager.LogWarning(
                    nameof(AssetManagementDhcpServerService),
                    $"{nameof(DeleteAssetManagementDhcpServerById)} failed for {id}");
                // Unlike the load and save methods, a failed delete still returns a Result object
                // carrying false, so callers can test the outcome without a null check.
                return new Result(false);
            }

            // The success value comes from the service response, so a call the service accepts can
            // still report false here.
            return new Result(response.ResponseData);

        }
    }
}
