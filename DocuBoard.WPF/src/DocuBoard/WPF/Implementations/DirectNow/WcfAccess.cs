using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Events;
using Bradefen.Interfaces.ServerRack;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;

namespace DocuBoard.WPF.Implementations.DirectNow
{
    /// <summary>
    /// The asset-management operations the device dashboard calls, on today's REST connection.
    /// </summary>
    internal static class WcfAccess
    {
        internal static class AssetManagement
        {
            internal static readonly AssetManagementOperations AssetManagementOperationsPartitioned = new AssetManagementOperations();
            internal static readonly AssetManagementOperations AssetManagementOperationsGeneral = AssetManagementOperationsPartitioned;
        }
    }

    internal class AssetManagementOperations
    {
        private static BradefenWebServiceWithAutoRelogin Service => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;

        public Task<Response<AssetManagementNetworkAdapterDTO>> GetAllAssetManagementNetworkAdapter(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementNetworkAdapter(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementLogicalDeviceDTO>> GetAllAssetManagementLogicalDevice(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementLogicalDevice(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementProcessorDTO>> GetAllAssetManagementProcessor(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementProcessor(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementVideoControllerDTO>> GetAllAssetManagementVideoController(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementVideoController(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementMemoryArrayDTO>> GetAssetManagementMemoryArraysByFilter(AssetManagementMemoryArrayFilter filter) => Service.CallAsync(x => x.GetAssetManagementMemoryArraysByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
        public Task<Response<AssetManagementMotherboardDTO>> GetAllAssetManagementMotherboard(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementMotherboard(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementOSDTO>> GetAllAssetManagementOs(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementOS(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementNetworkScanHostDTO>> GetAssetmanagementNsHost(AssetManagementNetworkScanHostFilter filter) => Service.CallAsync(x => x.GetAssetManagementNetworkScanHost(new GetAssetManagementNetworkScanHostRequest { AssetManagementNetworkScanHostFilter = filter, Ticket = TicketManager.Ticket }));
        public Task<Response<AssetManagementNetworkScanPortDTO>> GetAssetmanagementNsPort(AssetManagementNetworkScanPortFilter filter) => Service.CallAsync(x => x.GetAssetManagementNetworkScanPort(new GetAssetManagementNetworkScanPortRequest { AssetManagementNetworkScanPortFilter = filter, Ticket = TicketManager.Ticket }));
        public Task<Response<AssetManagementEventlogDTO>> GetAssetManagementEventlogsByFilter(AssetManagementEventlogFilter filter) => Service.CallAsync(x => x.GetAssetManagementEventlogsByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
        public Task<Response<ServerRackDeviceImageDTO>> SaveOrUpdateServerRackDeviceImage(List<ServerRackDeviceImageDTO> images) => Service.CallAsync(x => x.ServerRackDeviceImageSaveMultiple(ConnectionGenericRestfulService.GetRequestBody(images)));
        public Task<Response> DeleteServerRackDeviceImages(List<int> i3Ds) => Service.CallAsync(x => x.ServerRackDeviceImageDeleteMultiple(ConnectionGenericRestfulService.GetRequestBody(i3Ds)));
        public Task<Response<AssetManagementMemoryDTO>> GetAllAssetManagementMemory(int deviceId) => Service.CallAsync(x => x.GetAllAssetManagementMemory(ConnectionGenericRestfulService.GetRequestBody(deviceId)));
        public Task<Response<AssetManagementDeviceTreeInformationDTO>> GetAssetManagementDeviceTreeInformation(AssetManagementDeviceTreeInformationFilter filter) => Service.CallAsync(x => x.GetCustomerSiteDeviceList(ConnectionGenericRestfulService.GetRequestBody(), filter));
        public Task<Response<AssetManagementDeviceDTO>> GetAssetManagementDeviceByI3d(int i3d) => Service.CallAsync(x => x.GetAssetManagementDeviceByI3d(ConnectionGenericRestfulService.GetRequestBody(i3d)));
        public Task<Response<ServerRackDeviceImageDTO>> GetServerRackDeviceImages(ServerRackDeviceImageFilter filter) => Service.CallAsync(x => x.ServerRackDeviceImageGetByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
        public Task<Response<AssetManagementCommentResponseDTO>> GetAssetManagementCommentByFilter(AssetManagementCommentFilter filter) => Service.CallAsync(x => x.GetAssetManagementCommentByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
    }
}
