using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

/// <summary>
/// Contract for virtualization hosts: system services, their settings, computer systems, virtual
/// system settings, memory, processors, virtual switches, switch ports and port details.
/// </summary>
public interface IAssetManagementHvServerService
{
    /// <summary>
    /// GetAllAssetManagementHvSystemServiceSettingByHvSystemService
    /// </summary>
    /// <param name="systemServiceId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVSystemServiceSettingDTO>>> GetAllAssetManagementHvSystemServiceSettingByHvSystemService(int systemServiceId);

    /// <summary>
    /// GetAllAssetManagementHvComputerSystemByHvSystemServiceSetting;
    /// </summary>
    /// <param name="systemServiceSettingId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVComputerSystemDTO>>> GetAllAssetManagementHvComputerSystemByHvSystemServiceSetting(int systemServiceSettingId);

    /// <summary>
    /// GetAllAssetManagementHvSystemServiceByCustomer
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVSystemServiceDTO>>> GetAllAssetManagementHvSystemServiceByCustomer(int customerId);

    /// <summary>
    /// GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer
    /// </summary>
    /// <param name="customerId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVSystemServiceDTO>>> GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer(int customerId);

    /// <summary>
    /// SaveAssetManagementHvSystemService;
    /// </summary>
    /// <param name="assetManagementHvSystemServiceDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVSystemServiceDTO>> SaveAssetManagementHvSystemServiceAsync(AssetManagementHVSystemServiceDTO assetManagementHvSystemServiceDto);

    /// <summary>
    /// DeleteAssetManagementHvSystemServiceById
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task<Result> DeleteAssetManagementHvSystemServiceByIdAsync(int id);

    /// <summary>
    /// GetAllAssetManagementHvSystemServiceSettingByHvSystemService
    /// </summary>
    /// <param name="systemServiceId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVSystemServiceSettingDTO>>> GetAllAssetManagementHvSystemServiceSettingByHvSystemServiceAsync(int systemServiceId);

    /// <summary>
    /// SaveAssetManagementHvSystemServiceSetting
    /// </summary>
    /// <param name="assetManagementHvSystemServiceSettingDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVSystemServiceSettingDTO>> SaveAssetManagementHvSystemServiceSetting(AssetManagementHVSystemServiceSettingDTO assetManagementHvSystemServiceSettingDto);

    /// <summary>
    /// GetAssetManagementHvComputerSystemById
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVComputerSystemDTO>> GetAssetManagementHvComputerSystemById(int id);

    /// <summary>
    /// SaveAssetManagementHvComputerSystem;
    /// </summary>
    /// <param name="assetManagementHvComputerSystemDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVComputerSystemDTO>> SaveAssetManagementHvComputerSystem(AssetManagementHVComputerSystemDTO assetManagementHvComputerSystemDto);

    /// <summary>
    /// SaveAssetManagementHvVirtualSystemSetting
    /// </summary>
    /// <param name="assetManagementHvVirtualSystemSettingDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVVirtualSystemSettingDTO>> SaveAssetManagementHvVirtualSystemSetting(AssetManagementHVVirtualSystemSettingDTO assetManagementHvVirtualSystemSettingDto);

    /// <summary>
    /// SaveAssetManagementHvMemory
    /// </summary>
    /// <param name="assetManagementHvMemoryDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVMemoryDTO>> SaveAssetManagementHvMemory(AssetManagementHVMemoryDTO assetManagementHvMemoryDto);

    /// <summary>
    /// SaveAssetManagementHvProcessor
    /// </summary>
    /// <param name="assetManagementHvProcessorDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVProcessorDTO>> SaveAssetManagementHvProcessor(AssetManagementHVProcessorDTO assetManagementHvProcessorDto);

    /// <summary>
    /// GetAllAssetManagementHvVirtualSwitchByHvSystemServiceSetting
    /// </summary>
    /// <param name="systemServiceSettingId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVVirtualSwitchDTO>>> GetAllAssetManagementHvVirtualSwitchByHvSystemServiceSetting(int systemServiceSettingId);

    /// <summary>
    /// SaveAssetManagementHvVirtualSwitch
    /// </summary>
    /// <param name="assetManagementHvVirtualVirtualSwitchDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVVirtualSwitchDTO>> SaveAssetManagementHvVirtualSwitch(AssetManagementHVVirtualSwitchDTO assetManagementHvVirtualVirtualSwitchDto);

    /// <summary>
    /// GetAllAssetManagementHvSwitchPortByHvVirtualSwitch
    /// </summary>
    /// <param name="virtualSwitchId"></param>
    /// <returns></returns>
    Task<Result<List<AssetManagementHVSwitchPortDTO>>> GetAllAssetManagementHvSwitchPortByHvVirtualSwitch(int virtualSwitchId);

    /// <summary>
    /// SaveAssetManagementHvSwitchPort;
    /// </summary>
    /// <param name="assetManagementHvSwitchPortDto"></param>
    /// <returns></returns>
    Task<Result<AssetManagementHVSwitchPortDTO>> SaveAssetManagementHvSwitchPort(AssetManagementHVSwitchPortDTO assetManagementHvSwitchPortDto);

    /// <summary>
    /// Saves one port detail and returns the saved DTO, in the same shape as the other single-item
    /// Save methods here.
    /// </summary>
    Task<Result<AssetManagementHVPortDetailDTO>> SaveAssetManagementHvPortDetail(AssetManagementHVPortDetailDTO assetManagementHvPortDetailDto);

    /// <summary>
    /// Get Asset Management Hv Virtual Luns Details by filter
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    Task<Result<PagingList<AssetManagementVirtualLunsDTO>>> GetAssetManagementVirtualLunsDetailsByFilter(AssetManagementVirtualLunsRequestDTO request);
}
