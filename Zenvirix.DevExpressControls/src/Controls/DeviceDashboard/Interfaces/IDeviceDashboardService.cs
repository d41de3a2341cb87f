/*
 * Declares the asynchronous data access for the device dashboard. It covers hardware and OS
 * inventory lookups for one device by id, and filtered queries for memory arrays, event logs,
 * network scan hosts and ports, device tree information and comments. It also reads, saves and
 * deletes server rack device images. Every member returns a Task that wraps a Result, so callers
 * await the call and then inspect the Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Events;
using Bradefen.Interfaces.ServerRack;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.Interfaces;

public interface IDeviceDashboardService
{
    /// <summary>
    /// Each GetAll… member takes the device id and returns that device's entries for one hardware
    /// or software category.
    /// </summary>
    Task<Result<List<AssetManagementNetworkAdapterDTO>>> GetAllAssetManagementNetworkAdapter(int deviceId);
     Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetAllAssetManagementLogicalDevice(int deviceId);
     Task<Result<List<AssetManagementProcessorDTO>>> GetAllAssetManagementProcessor(int deviceId);
     Task<Result<List<AssetManagementVideoControllerDTO>>> GetAllAssetManagementVideoController(int deviceId);
     /// <summary>
     /// Memory arrays, event logs, network scan data, device tree information and comments are
     /// selected through filter objects, not through a plain device id.
     /// </summary>
     Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter);
     Task<Result<List<AssetManagementMotherboardDTO>>> GetAllAssetManagementMotherboard(int deviceId);
     Task<Result<List<AssetManagementOSDTO>>> GetAllAssetManagementOs(int deviceId);
     Task<Result<List<AssetManagementNetworkScanHostDTO>>> GetAssetmanagementNsHost(AssetManagementNetworkScanHostFilter filter);
     Task<Result<List<AssetManagementNetworkScanPortDTO>>> GetAssetmanagementNsPort(AssetManagementNetworkScanPortFilter filter);
     Task<Result<List<AssetManagementEventlogDTO>>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter data);
     /// <summary>
     /// Saving takes the whole image list and returns a list of images. Deletion takes only ids and
     /// returns a Result with no payload.
     /// </summary>
     Task<Result<List<ServerRackDeviceImageDTO>>> SaveOrUpdateServerRackDeviceImages(List<ServerRackDeviceImageDTO> images);
     Task<Result> DeleteServerRackDeviceImages(List<int> i3Ds);
     Task<Result<List<AssetManagementMemoryDTO>>> GetAllAssetManagementMemory(int deviceId);
     Task<Result<List<AssetManagementDeviceTreeInformationDTO>>> GetAssetManagementDeviceTreeInformation(AssetManagementDeviceTreeInformationFilter filter);
     Task<Result<AssetManagementDeviceDTO >> GetAssetManagementDeviceByI3d(int i3d);
     Task<Result<List<ServerRackDeviceImageDTO>>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter);
     Task<Result<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter filter);
}
