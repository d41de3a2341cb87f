/*
 * Bridges the asset-management interface to a remote web service for operating systems, installed
 * applications, antivirus products, batteries, Windows services, patches, drives, ports, drivers,
 * RAID and video controllers, and deployable packages. Each method either forwards its argument
 * unchanged to another method of the same class, or builds a Request holding TicketManager.Ticket
 * plus the payload, awaits CallAsync on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance, and converts the response
 * into a Result. The ticket is read anew on every call, so each request carries whatever ticket is
 * current at that moment. Most failures travel back inside the Result, but the two Dalrotia
 * imports and the application-list getter catch exceptions themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Dalrotia.Client;
using TaldaLia.Bradefen.WebServices.Client;
using TaldaLia.Bradefen.WebServices.Entities.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Deployment;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagement.DeviceManagement.UpdateQueue;
using TaldaLia.Bradefen.WebServices.Monitoring.Client;
using TaldaLia.Bradefen.WebServices.UpdateQueue.Client;
using Bradefen.Data.Output.DocuBoard.Minimal;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public partial class AssetManagementServerService : IAssetManagementServerService
    {
        #region Assetmanagment

        /// <summary>
        /// Saves one operating-system record through the web service and returns
        /// the int the service reports.
        /// </summary>
        public async Task<Result<int>> SaveAssetManagementOs(AssetManagementOSDTO assetManagementOsDto)
        {
            // The payload and the current ticket travel together in one Request; the lambda picks
            // which service operation CallAsync invokes.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementOs(new global::Bradefen.Host.Messages.Request<AssetManagementOSDTO> { Ticket = TicketManager.Ticket, Data = assetManagementOsDto }));

            // ToSingleResult is used wherever a method returns Result<int>, and ToResult wherever
            // it returns a list or a plain Result; both work on the awaited service response.
            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAllAssetManagementApplication(int deviceId)
        {
            // The device id is the only payload, so the service decides which applications belong
            // to that device.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetAllAssetManagementApplication(new global::Bradefen.Host.Messages.Request<int> { Ticket = TicketManager.Ticket, Data = deviceId }));

            // The response is turned into Result<List<AssetManagementApplicationDTO>> by ToResult,
            // so the status and the list come back together.
            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByFilter(AssetManagementApplicationFilter filter)
        {
            // The filter is handed on untouched, and the whole result, including any error state,
            // comes from GetAllInstalledApplcationsFiltered.
            return await GetAllInstalledApplcationsFiltered(filter);
        }

        public async Task<List<AssetManagementApplicationDTO>> GetAllAssetManagementApplicationList()
        {
            // Only Data is taken from the awaited Result, so its status is dropped; a Result that
            // reports failure without throwing still yields whatever Data it holds.
            try {
                return (await GetApplicationsListAsync()).Data;
            } catch( Exception ex ) {
                // Any exception thrown while fetching or reading the list becomes a null return,
                // so callers must check for null rather than for an error Result.
                return null;
            }
        }

        public async Task<Result<List<AssetManagementApplicationDTO>>> GetAssetManagementApplicationByCustomerId(int customerId)
        {
            // The customer id is passed through unchanged to
            // GetAllInstalledApplcationsByCustomerId.
            return await GetAllInstalledApplcationsByCustomerId(customerId);
        }

        public async Task<Result> SaveAssetManagementApplication(List<AssetManagementApplicationDTO> assetManagementApplicationDto)
        {
            // The whole list is handed to UpdateApplications in one call, and its Result is
            // returned as is.
            return await UpdateApplications(assetManagementApplicationDto);
        }

        public async Task DeleteAndUpdateAssetManagementDalrotiaInformation(AssetManagementDalrotiaDeviceInformationDTO licenseHash, int deviceI3D)
        {
            try {
                // Any exception from the import is caught and discarded, so the returned task
                // completes normally whether or not the import went through; only licenseHash is
                // sent as payload.
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImportAssetManagementDalrotiaInformation(new global::Bradefen.Host.Messages.Request<AssetManagementDalrotiaDeviceInformationDTO> { Ticket = TicketManager.Ticket, Data = licenseHash }));
            } catch( Exception ex ) {
            }
        }

        public async Task DeleteAndUpdateAssetManagementDalrotiaConfigurationAsync(
            AssetManagementDalrotiaConfigurationDTO configuration,
            int deviceI3D
            )
        {
            // As with the Dalrotia information import, only the configuration object is sent, and
            // exceptions are swallowed, so the caller gets no signal of failure.
            try {
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImportAssetManagementDalrotiaConfiguration(new global::Bradefen.Host.Messages.Request<AssetManagementDalrotiaConfigurationDTO> { Ticket = TicketManager.Ticket, Data = configuration }));
            } catch( Exception ex ) {
            }
        }

        public async Task<Result> DeleteAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter)
        {
            // The filter is sent as the payload, and the service chooses which antivirus product
            // rows match it.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementAntivirusProducts(new global::Bradefen.Host.Messages.Request<AssetManagementAntivirusProductFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            // The cast types the response as the non-generic Response, so the ToResult conversion
            // for that base type is chosen and a plain Result without data comes back.
            return ((global::Bradefen.Host.Messages.Response)response).ToResult();
        }

        public async Task<Result> SaveAssetManagementAntivirusProducts(List<AssetManagementAntivirusProductDTO> products)
        {
            // The product list is forwarded unchanged to AddAntivirusProducts.
            return await AddAntivirusProducts(products);
        }

        public async Task<Result> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter)
        {
            // Deletion is driven entirely by the battery filter; nothing is checked locally before
            // the call.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementBatteryInfos(new global::Bradefen.Host.Messages.Request<AssetManagementBatteryInfoFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result> SaveAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos)
        {
            // The battery list goes to AddBatteryInformation unchanged.
            return await AddBatteryInformation(infos);
        }

        public async Task<Result> DeleteAssetManagementApplication(AssetManagementApplicationFilter filter)
        {
            // Applications matching the filter are deleted by the service; the Result carries only
            // success or failure.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementApplication(new global::Bradefen.Host.Messages.Request<AssetManagementApplicationFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementService(int deviceId)
        {
            // The device id is handed on to GetWindowsServices.
            return await GetWindowsServices(deviceId);
        }

        public async Task<Result<List<AssetManagementServiceDTO>>> GetAllAssetManagementServicesByFilter(AssetManagementServiceFilter filter)
        {
            // The service filter is forwarded unchanged to GetWindowsServicesFiltered.
            return await GetWindowsServicesFiltered(filter);
        }

        public async Task<Result> SaveAssetManagementServiceList(List<AssetManagementServiceDTO> services)
        {
            // The whole service list is sent in a single request rather than one call per entry.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementServiceList(new global::Bradefen.Host.Messages.Request<List<AssetManagementServiceDTO>> { Ticket = TicketManager.Ticket, Data = services }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementServiceNameDTO>>> GetAssetManagementServiceListDistinct()
        {
            // Delegates to GetAssetManagementServiceListDistinctAsync, which takes no argument.
            return await GetAssetManagementServiceListDistinctAsync();
        }

        public async Task<Result<List<AssetManagementPatchDTO>>> GetAllAssetManagementPatch(int deviceId)
        {
            // Patches for one device come from GetAssetManagementPatchesByDeviceId.
            return await GetAssetManagementPatchesByDeviceId(deviceId);
        }

        public async Task<Result> SaveAssetManagementPatchList(List<AssetManagementPatchDTO> assetManagementPatches)
        {
            // The complete patch list goes out as one request payload.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementPatchList(new global::Bradefen.Host.Messages.Request<List<AssetManagementPatchDTO>> { Ticket = TicketManager.Ticket, Data = assetManagementPatches }));

            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDeviceByDeviceI3D(int deviceId)
        {
            // The device id is passed to GetLogicalDrivesByDeviceId.
            return await GetLogicalDrivesByDeviceId(deviceId);
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDevice()
        {
            // No filter is applied here; GetAllLogicalDrives supplies the list.
            return await GetAllLogicalDrives();
        }

        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAssetManagementLogicalDeviceByCustomerId(int customerI3D)
        {
            // The customer id is forwarded unchanged to GetLogicalDevicesByCustomerId.
            return await GetLogicalDevicesByCustomerId(customerI3D);
        }

        public async Task<Result<int>> SaveAssetManagementLogicalDevice(AssetManagementLogicalDeviceDTO assetManagementLogicalDeviceDto)
        {
            // One logical device per call; the Result<int> comes from ToSingleResult.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementLogicalDevice(new global::Bradefen.Host.Messages.Request<AssetManagementLogicalDeviceDTO> { Ticket = TicketManager.Ticket, Data = assetManagementLogicalDeviceDto }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The global:: prefix resolves Bradefen from the root namespace. Without it, the name would
        /// bind to the enclosing DocuBoard.BL.Bradefen namespace.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLogicalDevicesByFilter(global::Bradefen.Interfaces.Monitoring.AssetManagement.Filters.AssetManagementLogicalDeviceFilter filter)
        {
            // The filter type is spelled out with global:: inside the Request generic as well, for
            // the same namespace reason given above.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteAssetManagementLogicalDevicesByFilter(new global::Bradefen.Host.Messages.Request<global::Bradefen.Interfaces.Monitoring.AssetManagement.Filters.AssetManagementLogicalDeviceFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        public async Task<Result> UpdateAssetManagementDeviceRestart(AssetManagementDeviceRestartUpdateDTO dto)
        {
            // The restart update is handled by SyncDeviceDatasFromAgent, whose Result is returned
            // directly.
            return await SyncDeviceDatasFromAgent(dto);
        }

        public async Task<Result<List<AssetManagementPhysicalDriveDTO>>> GetAllAssetManagementPhysicalDrive(int deviceId)
        {
            // The device id is forwarded to GetPhysicalDrivesByDeviceId.
            return await GetPhysicalDrivesByDeviceId(deviceId);
        }

        public async Task<Result<int>> SaveAssetManagementPhysicalDrive(AssetManagementPhysicalDriveDTO assetManagementPhysicalDriveDto)
        {
            // A single physical drive is saved per call and the service's int comes back through
            // ToSingleResult.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementPhysicalDrive(new global::Bradefen.Host.Messages.Request<AssetManagementPhysicalDriveDTO> { Ticket = TicketManager.Ticket, Data = assetManagementPhysicalDriveDto }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementMappedDriveDTO>>> GetAssetManagementMappedDriveByDeviceI3D(int deviceId)
        {
            // The device id is passed on to GetMappedDriveByDeviceId.
            return await GetMappedDriveByDeviceId(deviceId);
        }

        public async Task<Result<int>> SaveAssetManagementMappedDrive(AssetManagementMappedDriveDTO assetManagementMappedDriveDto)
        {
            // Same pattern as the physical drive save: one object per request and a Result<int> in
            // return.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementMappedDrive(new global::Bradefen.Host.Messages.Request<AssetManagementMappedDriveDTO> { Ticket = TicketManager.Ticket, Data = assetManagementMappedDriveDto }));

            return response.ToSingleResult();
        }

        public async Task<Result> SaveAssetManagementPortList(List<AssetManagementPortDTO> assetManagementPortDto)
        {
            // The port list is sent as one payload and only a plain Result comes back.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementPortList(new global::Bradefen.Host.Messages.Request<List<AssetManagementPortDTO>> { Ticket = TicketManager.Ticket, Data = assetManagementPortDto }));

            return response.ToResult();
        }

        public async Task<Result<List<DeployablePackageVersionEulaDTO>>> GetAllPackageVersionEulaDtos(DeployablePackageVersionEulaFilter filter)
        {
            // The EULA filter is forwarded unchanged to
            // GetLatestEulaPackageVersionInformationFiltered.
            return await GetLatestEulaPackageVersionInformationFiltered(filter);
        }

        public async Task<Result> SyncDeployablePackages()
        {
            // The non-generic Request carries only the ticket, since this sync operation takes no
            // payload.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SyncDeployablePackages(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        public async Task<Result<LastDeploymentSyncDateDTO>> GetLastSyncDate()
        {
            // GetLastDeploymentPackageSyncDate supplies the date, wrapped in a Result.
            return await GetLastDeploymentPackageSyncDate();
        }

        public async Task<Result<List<UpdatedPackagesInfoDTO>>> GetUpdatedVersions(DateTime previousSyncDate)
        {
            // previousSyncDate is passed through unchanged; which packages count as updated is
            // decided by GetUpdatePackagesInfo.
            return await GetUpdatePackagesInfo(previousSyncDate);
        }

        public async Task<Result> SaveAssetManagementDriverList(List<AssetManagementDriverDTO> assetManagementDriverDto)
        {
            // The driver list is forwarded as a whole to AddAssetManagementDriverInformation.
            return await AddAssetManagementDriverInformation(assetManagementDriverDto);
        }

        public async Task<Result<List<AssetManagementDriverDTO>>> GetAllAssetManagementDriver(AssetManagementDriverFilter deviceId)
        {
            // The argument is an AssetManagementDriverFilter, and it goes to GetDrivers unchanged.
            return await GetDrivers(deviceId);
        }

        public async Task<Result<List<AssetManagementRAIDControllerDTO>>> GetAllAssetManagementRaidController(int deviceId)
        {
            // The device id is passed to GetRaidDevices.
            return await GetRaidDevices(deviceId);
        }

        public async Task<Result<int>> SaveAssetManagementRaidController(AssetManagementRAIDControllerDTO assetManagementRaidControllerDto)
        {
            // One RAID controller per request, with ToSingleResult turning the response into
            // Result<int>.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementRaidController(new global::Bradefen.Host.Messages.Request<AssetManagementRAIDControllerDTO> { Ticket = TicketManager.Ticket, Data = assetManagementRaidControllerDto }));

            return response.ToSingleResult();
        }

        public async Task<Result<List<AssetManagementVideoControllerDTO>>> GetAllAssetManagementVideoController(int deviceId)
        {
            // The device id is forwarded to GetVideoControllers.
            return await GetVideoControllers(deviceId);
        }

        public async Task<Result<int>> SaveAssetManagementVideoController(AssetManagementVideoControllerDTO assetManagementVideoControllerDto)
        {
            // One video controller per request, returned as Result<int> by ToSingleResult like the
            // other single-object saves.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveAssetManagementVideoController(new global::Bradefen.Host.Messages.Request<AssetManagementVideoControllerDTO> { Ticket = TicketManager.Ticket, Data = assetManagementVideoControllerDto }));

            return response.ToSingleResult();
        }

        #endregion
    }
}
