/*
 * Wraps a single remote web service so that callers get Result values for HV asset records: system
 * services, their settings, computer systems, virtual system settings, memory, processors, virtual
 * switches, switch ports, port details and virtual LUNs. Each method awaits exactly one CallAsync
 * on the shared ConnectionGenericRestfulService.Instance connection and picks one of four
 * operations: GetWMIProviderListing, GetWMIProvider, SaveWMIProvider or DeleteWMIProvider. Reads
 * either build a request DTO that carries one filter id or take a request from the caller, then
 * convert it with ToRequest. Writes send the DTO itself. The class holds no fields, so calls need
 * no set order and nothing is cached between them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen;

public class AssetManagementHvServerService : IAssetManagementHvServerService
{
    /// <summary>
    /// Lists the settings of one system service by sending the id as HVSystemServiceId. No range
    /// check is made here, so zero or negative ids go to the service unchanged.
    /// </summary>
    public async Task<Result<List<AssetManagementHVSystemServiceSettingDTO>>> GetAllAssetManagementHvSystemServiceSettingByHvSystemService(int systemServiceId)
    {
        var request = new AssetManagementHVSystemServiceSettingRequestDTO
        {
            HVSystemServiceId = systemServiceId
        };
        // All list reads in this class call the same GetWMIProviderListing operation and differ
        // only in the request object that ToRequest produces.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        // Success must be checked before Data is touched, because an error response carries
        // no usable list. Without this check the error detail would be lost.
        if (!response.Success)
            return Result<List<AssetManagementHVSystemServiceSettingDTO>>.AsError(response.Message);

        // Data is read inside a lambda, so it is evaluated within FromExceptionResult and not
        // before that call.
        return Result<List<AssetManagementHVSystemServiceSettingDTO>>.FromExceptionResult(() => response.Data);
    }


    /// <summary>
    /// Lists the computer systems under one system service setting, filtered by
    /// HVSystemServiceSettingId.
    /// </summary>
    public async Task<Result<List<AssetManagementHVComputerSystemDTO>>> GetAllAssetManagementHvComputerSystemByHvSystemServiceSetting(int systemServiceSettingId)
    {
        var request = new AssetManagementHVComputerSystemRequestDTO
        {
            HVSystemServiceSettingId = systemServiceSettingId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVComputerSystemDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVComputerSystemDTO>>.FromExceptionResult(() => response.Data);
    }

    /// <summary>
    /// Lists the system services of one customer, filtered by CustomerId.
    /// </summary>
    public async Task<Result<List<AssetManagementHVSystemServiceDTO>>> GetAllAssetManagementHvSystemServiceByCustomer(int customerId)
    {
        var request = new AssetManagementHVSystemServiceRequestDTO
        {
            CustomerId = customerId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVSystemServiceDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVSystemServiceDTO>>.FromExceptionResult(() => response.Data);
    }

    /// <summary>
    /// Sends the same request type, with the same CustomerId and through the same operation, as
    /// GetAllAssetManagementHvSystemServiceByCustomer. The request alone does not tell the
    /// documentation overview apart from the plain listing.
    /// </summary>
    public async Task<Result<List<AssetManagementHVSystemServiceDTO>>> GetAllAssetManagementHVSystemServiceDocumentationOverviewByCustomer(int customerId)
    {
        var request = new AssetManagementHVSystemServiceRequestDTO
        {
            CustomerId = customerId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVSystemServiceDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVSystemServiceDTO>>.FromExceptionResult(() => response.Data);
    }

    /// <summary>
    /// Save methods leave error handling entirely to ToSingleResult, whereas the read methods
    /// check Success themselves.
    /// </summary>
    public async Task<Result<AssetManagementHVSystemServiceDTO>> SaveAssetManagementHvSystemServiceAsync(AssetManagementHVSystemServiceDTO assetManagementHvSystemServiceDto)
    {
        // The DTO is converted directly with ToRequest. Unlike the reads, no separate request
        // wrapper with a filter is built.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvSystemServiceDto.ToRequest()));

        return response.ToSingleResult();
    }

    /// <summary>
    /// A delete carries no payload back, so the response goes through ToResult and yields a plain
    /// Result, not ToSingleResult.
    /// </summary>
    public async Task<Result> DeleteAssetManagementHvSystemServiceByIdAsync(int id)
    {
        // The bare int id becomes the request. No typed request DTO states which kind of record is
        // deleted.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteWMIProvider(id.ToRequest()));

        return response.ToResult();
    }
    /// <summary>
    /// Builds the same request and calls the same operation as
    /// GetAllAssetManagementHvSystemServiceSettingByHvSystemService. The two differ only in name.
    /// </summary>
    public async Task<Result<List<AssetManagementHVSystemServiceSettingDTO>>> GetAllAssetManagementHvSystemServiceSettingByHvSystemServiceAsync(int systemServiceId)
    {
        var request = new AssetManagementHVSystemServiceSettingRequestDTO
        {
            HVSystemServiceId = systemServiceId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVSystemServiceSettingDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVSystemServiceSettingDTO>>.FromExceptionResult(() => response.Data);
    }

    /// <summary>
    /// Every Save method follows this pattern. The DTO's own ToRequest conversion decides what
    /// SaveWMIProvider receives, and the Result is typed to that same DTO.
    /// </summary>
    public async Task<Result<AssetManagementHVSystemServiceSettingDTO>> SaveAssetManagementHvSystemServiceSetting(AssetManagementHVSystemServiceSettingDTO assetManagementHvSystemServiceSettingDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvSystemServiceSettingDto.ToRequest()));

        return response.ToSingleResult();
    }

    /// <summary>
    /// Fetches one computer system by setting IdEntry on the request instead of a parent id.
    /// </summary>
    public async Task<Result<AssetManagementHVComputerSystemDTO>> GetAssetManagementHvComputerSystemById(int id)
    {
        var request = new AssetManagementHVComputerSystemRequestDTO
        {
            IdEntry = id
        };

        // This read uses GetWMIProvider, not the listing operation, and its response is read
        // through Entity instead of Data.
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProvider(request.ToRequest()));

        if (!response.Success)
            return Result<AssetManagementHVComputerSystemDTO>.AsError(response.Message);

        // Entity holds the single record, so an empty or missing entity shows up here and not as a
        // failed Success check.
        return Result<AssetManagementHVComputerSystemDTO>.FromExceptionResult(() => response.Entity);
    }

    public async Task<Result<AssetManagementHVComputerSystemDTO>> SaveAssetManagementHvComputerSystem(AssetManagementHVComputerSystemDTO assetManagementHvComputerSystemDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvComputerSystemDto.ToRequest()));

        return response.ToSingleResult();
    }

    public async Task<Result<AssetManagementHVVirtualSystemSettingDTO>> SaveAssetManagementHvVirtualSystemSetting(AssetManagementHVVirtualSystemSettingDTO assetManagementHvVirtualSystemSettingDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvVirtualSystemSettingDto.ToRequest()));

        return response.ToSingleResult();
    }

    public async Task<Result<AssetManagementHVMemoryDTO>> SaveAssetManagementHvMemory(AssetManagementHVMemoryDTO assetManagementHvMemoryDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvMemoryDto.ToRequest()));

        return response.ToSingleResult();
    }

    public async Task<Result<AssetManagementHVProcessorDTO>> SaveAssetManagementHvProcessor(AssetManagementHVProcessorDTO assetManagementHvProcessorDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvProcessorDto.ToRequest()));

        return response.ToSingleResult();
    }

    /// <summary>
    /// Lists the virtual switches under a system service setting. It uses HVSystemServiceSettingId
    /// like the computer system listing, but with its own request type.
    /// </summary>
    public async Task<Result<List<AssetManagementHVVirtualSwitchDTO>>> GetAllAssetManagementHvVirtualSwitchByHvSystemServiceSetting(int systemServiceSettingId)
    {
        var request = new AssetManagementHVVirtualSwitchRequestDTO()
        {
            HVSystemServiceSettingId = systemServiceSettingId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVVirtualSwitchDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVVirtualSwitchDTO>>.FromExceptionResult(() => response.Data);
    }

    public async Task<Result<AssetManagementHVVirtualSwitchDTO>> SaveAssetManagementHvVirtualSwitch(AssetManagementHVVirtualSwitchDTO assetManagementHvVirtualVirtualSwitchDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvVirtualVirtualSwitchDto.ToRequest()));

        return response.ToSingleResult();
    }
    /// <summary>
    /// Lists the switch ports under one virtual switch via HVVirtualSwitchId. Chaining it after the
    /// switch listing goes from setting to switch to port.
    /// </summary>
    public async Task<Result<List<AssetManagementHVSwitchPortDTO>>> GetAllAssetManagementHvSwitchPortByHvVirtualSwitch(int virtualSwitchId)
    {
        var request = new AssetManagementHVSwitchPortRequestDTO()
        {
            HVVirtualSwitchId = virtualSwitchId
        };

        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<List<AssetManagementHVSwitchPortDTO>>.AsError(response.Message);

        return Result<List<AssetManagementHVSwitchPortDTO>>.FromExceptionResult(() => response.Data);
    }

    public async Task<Result<AssetManagementHVSwitchPortDTO>> SaveAssetManagementHvSwitchPort(AssetManagementHVSwitchPortDTO assetManagementHvSwitchPortDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvSwitchPortDto.ToRequest()));

        return response.ToSingleResult();
    }

    public async Task<Result<AssetManagementHVPortDetailDTO>> SaveAssetManagementHvPortDetail(AssetManagementHVPortDetailDTO assetManagementHvPortDetailDto)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveWMIProvider(assetManagementHvPortDetailDto.ToRequest()));

        return response.ToSingleResult();
    }
    
    /// <summary>
    /// Unlike the other reads, the caller supplies the whole request. Paging and filter values come
    /// from outside and reach ToRequest unchanged.
    /// </summary>
    public async Task<Result<PagingList<AssetManagementVirtualLunsDTO>>> GetAssetManagementVirtualLunsDetailsByFilter(AssetManagementVirtualLunsRequestDTO request)
    {
        var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetWMIProviderListing(request.ToRequest()));

        if (!response.Success)
            return Result<PagingList<AssetManagementVirtualLunsDTO>>.AsError(response.Message);

        // The paged result comes from Entity, not Data, because PagingList is returned as a single
        // object.
        return Result<PagingList<AssetManagementVirtualLunsDTO>>.FromExceptionResult(() => response.Entity);
    }
}
