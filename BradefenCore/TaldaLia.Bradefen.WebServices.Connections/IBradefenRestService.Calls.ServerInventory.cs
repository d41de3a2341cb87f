using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The asset management calls of AssetManagementServerService that no other piece sends.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response> DeleteLocalGroupListByFilter(Request<global::Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.AssetManagementLocalGroupFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupDTO>> SaveOrUpdateLocalGroup(Request<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupAssignedDTO>> SaveOrUpdateLocalGroupAssigned(Request<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupAssignedDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExServerDTO>> SaveAssetManagementExServer(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExServerDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxStatisticDTO>> SaveAssetManagementExMailboxStatistic(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxStatisticDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxFolderStatisticDTO>> SaveAssetManagementExMailboxFolderStatistic(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxFolderStatisticDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxPermissionDTO>> SaveAssetManagementExMailboxPermission(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementExMailboxPermissionDTO> request);
        Task<Response<int>> SaveAssetManagementPrinter(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPrinterDTO> request);
        Task<Response<int>> SaveAssetManagementOs(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementOSDTO> request);
        Task<Response<int>> DeleteAssetManagementBatteryInfos(Request<global::Bradefen.Interfaces.DocuBoard.Misc.AssetManagementBatteryInfoFilter> request);
        Task<Response> DeleteAssetManagementApplication(Request<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementApplicationFilter> request);
        Task<Response> SaveAssetManagementServiceList(Request<List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementServiceDTO>> request);
        Task<Response> SaveAssetManagementPatchList(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementPatchDTO>> request);
        Task<Response<int>> SaveAssetManagementLogicalDevice(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementLogicalDeviceDTO> request);
        Task<Response> DeleteAssetManagementLogicalDevicesByFilter(Request<global::Bradefen.Interfaces.Monitoring.AssetManagement.Filters.AssetManagementLogicalDeviceFilter> request);
        Task<Response<int>> SaveAssetManagementPhysicalDrive(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPhysicalDriveDTO> request);
        Task<Response<int>> SaveAssetManagementMappedDrive(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementMappedDriveDTO> request);
        Task<Response> SaveAssetManagementPortList(Request<List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementPortDTO>> request);
        Task<Response<int>> SaveAssetManagementRaidController(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementRAIDControllerDTO> request);
        Task<Response<int>> SaveAssetManagementVideoController(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementVideoControllerDTO> request);
        Task<Response> ImportAssetManagementDalrotiaInformation(Request<global::TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaDeviceInformationDTO> request);
        Task<Response> ImportAssetManagementDalrotiaConfiguration(Request<global::TaldaLia.Bradefen.WebServices.Entities.Dalrotia.AssetManagementDalrotiaConfigurationDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO>> SaveAssetManagementWmiInformation(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementWMIInformationDTO> request, int customerI3D, int customerSiteI3D);
        Task<Response> ElevateAssetManagementDeviceToServer(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.CustomerArea.ContactDepartmentDTO>> GetContactDepartments(Request<global::Bradefen.BusinessLogic.CustomerArea.ContactDepartmentFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.LastDeploymentSyncDateDTO>> GetLastSyncDate(Request request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.UpdatedPackagesInfoDTO>> GetUpdatedPackagesInfo(global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration.GetUpdatedPackagesInfoRequest request);
        Task<Response<int?>> SaveAssetManagementAddressContact(Request request, global::Bradefen.Data.WebServices.Sales.Customers.AddressContactDTO addressContact);
        Task<Response> AddAntivirusProducts(Request request, global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Deployment.Configuration.AntiVirusProductsRequest products);
        Task<Response> UpdateApplications(Request request, List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO> applications);
        Task<Response> AddBatteryInformation(Request request, List<global::Bradefen.Data.WebServices.DocuBoard.Misc.AssetManagementBatteryInfoDTO> infos);
        Task<Response> UpdateAssetManagementDeviceLastUpdate(Request request, global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceLastUpdateEntityDTO device);
        Task<Response> AddDriverInformation(Request request, List<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDriverDTO> drivers);
        Task<Response> AddLogicalDevicePartOf(Request request);
        Task<Response> UpdateLogicalDevicePartOf(Request request);
        Task<Response> AddMemortArray(Request request);
        Task<Response> UpdateMemoryArray(Request request);
        Task<Response<int>> AddNetworkAdapterConfigurationShortService(Request request);
        Task<Response<int>> UpdateNetworkAdapterConfigurationShortService(Request request);
        Task<Response> LogAllApplications(Request request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementFolderInformationResponseDTO>> GetAssetManagementFolderInformation(Request request, global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementFolderInformationFilter filter);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.AssetManagementNetworkDiscoveryObjectDTO>> SaveOrUpdateAssetManagementNetworkDiscoveryObjects(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery.AssetManagementNetworkDiscoveryObjectDTO>> request);
        Task<Response> SaveClickCounter(Request<global::TaldaLia.Bradefen.WebServices.Entities.ClickCounter.DeviceClickCounterUnassignedDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings.CustomBrimeVanDesignSettingsDTO>> SaveOrUpdateCustomBrimeVanDesignSettings(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings.CustomBrimeVanDesignSettingsDTO> request);
    }
}
