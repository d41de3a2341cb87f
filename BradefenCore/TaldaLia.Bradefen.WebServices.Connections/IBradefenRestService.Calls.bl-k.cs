using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    public partial interface IBradefenRestService
    {
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementDeviceRatingDTO>> SaveOrUpdateAssetManagementDeviceRating(Request<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementDeviceRatingDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementDeviceRatingDTO>> LoadAssetManagementDeviceRatingByFilter(Request<global::Bradefen.Data.WebServices.DocuBoard.LoadAssetManagementDeviceRatingRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO>> GetCustomInventories(Request<global::Bradefen.Host.RestRequests.GetCustomInventoriesRequest> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO>> GetCustomInventories(Request<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementCustomInventoryFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO>> SaveAssetManagementCustomInventory(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementCustomInventoryDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementSecurityIssueDTO>> GetSecurityIssues(Request<global::Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementSecurityIssueDTO>> SaveOrUpdateSecurityIssues(Request<List<global::Bradefen.Data.WebServices.DocuBoard.AssetManagementSecurityIssueDTO>> request);
        Task<Response> DeleteSecurityIssues(Request<List<int>> request);
        Task<Response> DeleteDeviceFromIssuesByFilter(Request<global::Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Processes.AssetManagementProcessDTO>> GetAssetManagementProcesses(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Processes.AssetManagementProcessItemsDTO>> GetAssetManagementProcessItems(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Processes.AssetManagementProcessDTO>> SaveOrUpdateAssetManagementProcess(Request<global::Bradefen.Data.WebServices.Monitoring.Processes.AssetManagementProcessDTO> request);
        Task<Response> DeleteAssetManagementProcess(Request<global::Bradefen.Data.WebServices.Monitoring.Processes.AssetManagementProcessDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO>> GetAssetManagementCustomDeviceCategories(Request<global::Bradefen.Interfaces.Monitoring.Inventories.CustomDeviceCategoryFilter> request);
        Task<Response<int>> SaveAssetManagementCustomDeviceCategory(Request<global::Bradefen.Data.WebServices.Monitoring.Inventories.AssetManagementCustomDeviceCategoryDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementFolderInformationDTO>> SaveAssetManagementFolderInformations(Request<IList<global::Bradefen.Data.WebServices.Monitoring.AssetManagementFolderInformationDTO>> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation.AssetManagementFolderInformationShortDTO>> GetFolderInformationShortListByFilter(Request<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementFolderInformationFilter> request);
        Task<Response<int>> GetFolderInformationDeviceI3DsByCustomer(Request<IList<int>> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementMonitorResponseDTO>> GetAssetManagementMonitorByFilter(Request<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementMonitorFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementMonitorDTO>> SaveAssetManagementMonitor(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementMonitorDTO> request);
        Task<Response> DeleteAssetManagementMonitorByFilter(Request<global::Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementMonitorFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.CustomerDashboard.DocuboardDashboardApplicationDTO>> GetDashboardApplicationDataByCustomerI3D(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.CustomerDashboard.DocuboardDashboardInventoryDTO>> GetDashboardInventoryDataByCustomerI3D(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.CustomerDashboard.DocuboardDashboardLicensesDTO>> GetDashboardLicensesDataByCustomerI3D(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.DocuBoard.CustomerDashboard.DocuboardDashboardLicensesDTO>> GetDashboardWindowsLicencesDataByCustomerI3D(Request<int> request);
        Task<Response<bool>> DeleteAssetManagementContract(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Contracts.AssetManagementContractDTO>> GetAssetManagementContracts(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.Contracts.AssetManagementContractDTO>> SaveAssetManagementContract(Request<global::Bradefen.Data.WebServices.Monitoring.Contracts.AssetManagementContractDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISServerDTO>> SaveAssetManagementIisServer(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISServerDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISServerDTO>> GetAllAssetManagementIisServerByCustomer(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISMimeMapSettingDTO>> GetAllAssetManagementIisMimeMapSettingByIisServerI3D(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISMimeMapSettingDTO>> SaveAssetManagementIisMimeMapSetting(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISMimeMapSettingDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteDTO>> GetAllAssetManagementIisWebsiteByIisServerId(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteDTO>> SaveAssetManagementIisWebsite(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteDTO> request);
        Task<Response> DeleteAssetManagementIisServerById(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteFilterDTO>> GetAllAssetManagementIisWebsiteFilterByIisWebsiteId(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteScriptMapDTO>> GetAllAssetManagementIisWebsiteScriptMapByIisWebsiteId(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteServerBindingDTO>> GetAllAssetManagementIisWebsiteServerBindingByIisWebsiteId(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementIISWebsiteErrorDTO>> GetAllAssetManagementIisWebsiteErrorByIisWebsiteId(Request<int> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptCategoryDTO>> GetMonScriptCategoriesByFilter(Request<global::Bradefen.Interfaces.DocuBoard.MonScripts.MonScriptCategoryFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptCategoryDTO>> SaveOrUpdateMonScriptCategory(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptCategoryDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptCategoryDTO>> DeleteMonScriptCategory(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptCategoryDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptDTO>> GetMonScriptsByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptDTO>> SaveOrUpdateMonScript(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptDTO>> DeleteMonScript(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptDTO> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterDTO>> GetMonScriptParametersByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterDTO>> GetMonScriptParametersByFilterResolved(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterResolvedFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterDTO>> SaveOrUpdateMonScriptParameters(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterDTO>> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterDTO>> DeleteMonScriptParameters(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueDTO>> GetMonScriptParameterValuesByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueDTO>> SaveOrUpdateMonScriptParameterValues(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueDTO>> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueDTO>> DeleteMonScriptParameterValues(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptParameterValueFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterDTO>> SaveOrUpdateMonScriptReturnParameters(Request<List<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterDTO>> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterDTO>> GetMonScriptReturnParametersByFilter(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterFilter> request);
        Task<Response<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterDTO>> DeleteMonScriptReturnParameters(Request<global::TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts.MonScriptReturnParameterFilter> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerConfigurationDTO>> GetAllAssetManagementDhcpServerConfigurationByCustomer(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerConfigurationDTO>> CreateOrUpdateAssetManagementDhcpServerConfiguration(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerConfigurationDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPFilterRecordDTO>> CreateOrUpdateAssetManagementDhcpFilterRecord(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPFilterRecordDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetInfoDTO>> GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetInfoDTO>> CreateOrUpdateAssetManagementDhcpServerSubnetInfo(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetInfoDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetIPRangeDTO>> GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetIPRangeDTO>> CreateOrUpdateAssetManagementDhcpServerSubnetIpRange(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetIPRangeDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetLeaseInfoDTO>> GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetLeaseInfoDTO>> CreateOrUpdateAssetManagementDhcpServerSubnetLeaseInfo(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetLeaseInfoDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetOptionDTO>> CreateOrUpdateAssetManagementDhcpServerSubnetOption(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetOptionDTO> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetReservationsHostInfoDTO>> GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(Request<int> request);
        Task<Response<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetReservationsHostInfoDTO>> CreateOrUpdateAssetManagementDhcpServerSubnetReservationsHostInfo(Request<global::Bradefen.Data.WebServices.Monitoring.AssetManagementDHCPServerSubnetReservationsHostInfoDTO> request);
        Task<Response<bool>> DeleteAssetManagementDhcpServer(Request<int> request);
    }
}
