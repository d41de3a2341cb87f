/*
 * Forwards each device dashboard request to remote asset management operations reached through the
 * static WcfAccess object, awaits the Response they return, and rewraps it as a Result for the
 * dashboard. Most methods pass the response's Data list through unchanged. The device lookup by
 * i3d and the comment lookup keep only the first element of that list. The device id, filter or
 * list each method receives goes to the remote call as it is. Nothing is stored between calls, so
 * no method depends on another having run first.
 */
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Events;
using Bradefen.Interfaces.ServerRack;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Implementations.DirectNow
{
    /// <summary>
    /// The class has no fields, so one instance can serve many calls. Each member awaits exactly
    /// one remote call and builds its Result only after that call completes.
    /// </summary>
    public class DeviceDashboardService : IDeviceDashboardService
    {
        /// <summary>
        /// Passes the device id straight to the remote operation and returns its Data list
        /// unchanged, so a null or empty list reaches the caller as it arrived. No try/catch
        /// surrounds the await, so a failed call surfaces as an exception from the returned task
        /// rather than as a Result whose flag is false.
        /// </summary>
        public async Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapter(int deviceId)
        {
            Response<AssetManagementNetworkAdapterDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementNetworkAdapter(deviceId);
            return new Result<List<AssetManagementNetworkAdapterDTO>>(response.Success, "Success", response.Data);

        }
        public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDevice(int deviceId)
        {
            Response<AssetManagementLogicalDeviceDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementLogicalDevice(deviceId);
            return new Result<List<AssetManagementLogicalDeviceDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementProcessorDTO>>> GetAllAssetManagementProcessor(int deviceId)
        {
            Response<AssetManagementProcessorDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementProcessor(deviceId);
            return new Result<List<AssetManagementProcessorDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementVideoControllerDTO>>> GetAllAssetManagementVideoController(int deviceId)
        {
            Response<AssetManagementVideoControllerDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementVideoController(deviceId);
            return new Result<List<AssetManagementVideoControllerDTO>>(response.Success, "Success", response.Data);
        }
        /// <summary>
        /// Takes a filter object instead of a device id and forwards it untouched. Any narrowing
        /// the filter describes is applied by the remote operation, not in this method.
        /// </summary>
        public async Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter)
        {
            Response<AssetManagementMemoryArrayDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetManagementMemoryArraysByFilter(filter);
            return new Result<List<AssetManagementMemoryArrayDTO>>(response.Success, "Success", response.Data);

        }
        public async Task<Result<List<AssetManagementMotherboardDTO>>> GetAllAssetManagementMotherboard(int deviceId)
        {
            Response<AssetManagementMotherboardDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementMotherboard(deviceId);
            return new Result<List<AssetManagementMotherboardDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOs(int deviceId)
        {
            Response<AssetManagementOSDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementOs(deviceId);
            return new Result<List<AssetManagementOSDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementNetworkScanHostDTO>>> GetAssetmanagementNsHost(AssetManagementNetworkScanHostFilter filter)
        {
            Response<AssetManagementNetworkScanHostDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetmanagementNsHost(filter);
            return new Result<List<AssetManagementNetworkScanHostDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementNetworkScanPortDTO>>> GetAssetmanagementNsPort(AssetManagementNetworkScanPortFilter filter)
        {
            Response<AssetManagementNetworkScanPortDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetmanagementNsPort(filter);
            return new Result<List<AssetManagementNetworkScanPortDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter data)
        {
            Response<AssetManagementEventlogDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetManagementEventlogsByFilter(data);
            return new Result<List<AssetManagementEventlogDTO>>(response.Success, "Success", response.Data);
        }
        /// <summary>
        /// Sends the whole list in one remote call and returns the records the operation sends back
        /// in Data. The caller therefore reads the returned records from the Result rather than
        /// reusing its own input list.
        /// </summary>
        public async Task<Result<List<ServerRackDeviceImageDTO>>> SaveOrUpdateServerRackDeviceImages(List<ServerRackDeviceImageDTO> images)
        {
            Response<ServerRackDeviceImageDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.SaveOrUpdateServerRackDeviceImage(images);
            return new Result<List<ServerRackDeviceImageDTO>>(response.Success, "Success", response.Data);
        }
        /// <summary>
        /// Returns the non-generic Result, which carries only the success flag and the message. The
        /// Response type used here is read for its Success flag alone, and no Data is passed on.
        /// </summary>
        public async Task<Result> DeleteServerRackDeviceImages(List<int> i3Ds)
        {
            Response response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.DeleteServerRackDeviceImages(i3Ds);
            // The flag is copied from response.Success. The message argument is the same constant
            // in every method, so callers can tell outcomes apart only by the flag.
            return new Result(response.Success, "Success");
        }
        public async Task<Result<List<AssetManagementMemoryDTO>>> GetAllAssetManagementMemory(int deviceId)
        {
            Response<AssetManagementMemoryDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAllAssetManagementMemory(deviceId);
            return new Result<List<AssetManagementMemoryDTO>>(response.Success, "Success", response.Data);
        }
        public async Task<Result<List<AssetManagementDeviceTreeInformationDTO>>> GetAssetManagementDeviceTreeInformation(AssetManagementDeviceTreeInformationFilter filter)
        {
            Response<AssetManagementDeviceTreeInformationDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetManagementDeviceTreeInformation(filter);
            return new Result<List<AssetManagementDeviceTreeInformationDTO>>(response.Success, "Success", response.Data);
        }
        /// <summary>
        /// Reduces the returned list to a single object. When Data is null, the null-conditional
        /// operator yields null. When Data is empty, FirstOrDefault yields the default value. When
        /// Data has several entries, only the first is kept; for example, three records returned
        /// for one i3d give just the first.
        /// </summary>
        public async Task<Result<AssetManagementDeviceDTO>> GetAssetManagementDeviceByI3d(int i3d)
        {
            Response<AssetManagementDeviceDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetAssetManagementDeviceByI3d(i3d);
            return new Result<AssetManagementDeviceDTO>(response.Success, "Success", response.Data?.FirstOrDefault());
        }
        public async Task<Result<List<ServerRackDeviceImageDTO>>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter)
        {
            Response<ServerRackDeviceImageDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsPartitioned.GetServerRackDeviceImages(filter);
            return new Result<List<ServerRackDeviceImageDTO>>(response.Success, "Success", response.Data);
        }

        /// <summary>
        /// Calls AssetManagementOperationsGeneral instead of the partitioned operations used by
        /// every other method. Like the i3d lookup, it keeps only the first element of Data, so a
        /// null or empty response gives a default result value while the success flag is still
        /// copied.
        /// </summary>
        public async Task<Result<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter filter)
        {
            Response<AssetManagementCommentResponseDTO> response = await WcfAccess.AssetManagement.AssetManagementOperationsGeneral.GetAssetManagementCommentByFilter(filter);
            return new Result<AssetManagementCommentResponseDTO>(response.Success, "Success", response.Data?.FirstOrDefault());

        }
    }
}
