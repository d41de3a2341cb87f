using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen;

/// <summary>
/// Stateless wrapper over RestClient.Default.AssetManagement. Every method turns an unsuccessful
/// response into a failed Result carrying the service's error instead of throwing, so callers must
/// check the Result. Only the two delete methods also log the failure.
/// </summary>
public class AssetManagementVMServerService : IAssetManagementVmServerService
{
    #region VmHost

    public async Task<Result<List<AssetManagementVMHostDTO>>> GetAllAssetManagementVmHostByCustomer(int customerId)
    {
        var response = await RestClient.Default.AssetManagement.GetVMHostByCustomerAsync(customerId);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMHostDTO>>(response.Error);
        }

        // The list is built only after a successful response, so response.Data is never read on
        // failure.
        var data = ConvertData.ObjectArrayToObjectList<AssetManagementVMHostDTO>(response.Data);

        return ResultHelper.Return(data);
    }

    /// <summary>
    /// Returns the object the service sent back, not the passed DTO, so callers should continue
    /// with the returned instance.
    /// </summary>
    public async Task<Result<AssetManagementVMHostDTO>> SaveAssetManagementVmHost(AssetManagementVMHostDTO assetManagementVmHostDto)
    {
        var response = await RestClient.Default.AssetManagement.SaveVMHostAsync(assetManagementVmHostDto);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHostDTO>(response.Error);
        }

        return ResultHelper.Return(response.Data);
    }

    #endregion

    #region VmMachine

    public async Task<Result<List<AssetManagementVMMachineDTO>>> GetAllAssetManagementVmMachineByVmHost(int vmHostId)
    {
        Response<AssetManagementVMMachineDTO> response = await RestClient.Default.AssetManagement.GetAllVMMachinesByVMHostIdAsync(vmHostId);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMMachineDTO>>(response.Error);
        }

        var data = ConvertData.ObjectArrayToObjectList<AssetManagementVMMachineDTO>(response.Data);

        return ResultHelper.Return(data);
    }

    /// <summary>
    /// Same pattern as the host save: on success the service's copy is returned, on failure its
    /// error.
    /// </summary>
    public async Task<Result<AssetManagementVMMachineDTO>> SaveAssetManagementVmMachine(AssetManagementVMMachineDTO assetManagementVmMachineDto)
    {
        Response<AssetManagementVMMachineDTO> response = await RestClient.Default.AssetManagement.SaveVMMachineAsync(assetManagementVmMachineDto);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMMachineDTO>(response.Error);
        }

        return ResultHelper.Return(response.Data);
    }

    public async Task<Result<List<AssetManagementVMSnapshotDTO>>> GetAllAssetManagementVmSnapshotByVmMachine(int vmMachineId)
    {
        var response = await RestClient.Default.AssetManagement.GetVMSnapshotsByVMMachineAsync(vmMachineId);

        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMSnapshotDTO>>(response.Error);
        }

        // ToList gives the caller a new List, independent of the response's collection.
        return ResultHelper.Return(response.Data.ToList());
    }

    public async Task<Result<AssetManagementVMSnapshotDTO>> SaveAssetManagementVmSnapshot(AssetManagementVMSnapshotDTO assetManagementVmSnapshotDto)
    {
        var response = await RestClient.Default.AssetManagement.SaveVMSnapshotAsync(assetManagementVmSnapshotDto);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMSnapshotDTO>(response.Error);
        }

        return ResultHelper.Return(response.Data);
    }

    /// <summary>
    /// Which machines are removed is decided by the remote service from the request. This method
    /// only forwards it and reports the outcome.
    /// </summary>
    public async Task<Result> DeleteVmMachinesWhereIdentifierNotInPassedList(DeleteVMMachinesWhereIdentifierNotInPassedListRequest request)
    {
        var response = await RestClient.Default.AssetManagement.DeleteVMMachinesWhereIdentifierNotInPassedListAsync(request);
        if (!response.Succeeded)
        {
            // Reads Error.Code and Error.Message, so this relies on Error being set whenever
            // Succeeded is false. The request's VMHostId is logged so the failing host can be
            // traced.
            LoggingHandler.Default.LogError($"Error while delete Virtual Machines. Code: {response.Error.Code}, Message: {response.Error.Message}, Vm host Id: {request.VMHostId}");
            return ResultHelper.GetResult(response.Error);
        }

        return ResultHelper.Return();
    }

    #endregion VmMachine

    #region VmHardware

    public async Task<Result<List<AssetManagementVMHardwareDTO>>> GetAllAssetManagementVmHardwareByVmMachine(int vmMachineId)
    {
        var response = await RestClient.Default.AssetManagement.GetVMHardwaresByVMMachineAsync(vmMachineId);

        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMHardwareDTO>>(response.Error);
        }

        var data = response.Data.ToList();
            
        return ResultHelper.Return(data);
    }

    public async Task<Result<AssetManagementVMHardwareDTO>> SaveAssetManagementVmHardware(AssetManagementVMHardwareDTO assetManagementVmHardwareDto)
    {
        var response = await RestClient.Default.AssetManagement.SaveVMHardwareAsync(assetManagementVmHardwareDto);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHardwareDTO>(response.Error);
        }

        return ResultHelper.Return(response.Data);
    }

    public async Task<Result<AssetManagementVMHardwareDeviceDTO>> SaveAssetManagementVmHardwareDevice(AssetManagementVMHardwareDeviceDTO assetManagementVmHardwareDeviceDto)
    {
        var response = await RestClient.Default.AssetManagement.SaveVMHardwareDeviceAsync(assetManagementVmHardwareDeviceDto);
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHardwareDeviceDTO>(response.Error);
        }

        return ResultHelper.Return(response.Data);
    }

    public async Task<Result> DeleteEvteToHost(int id)
    {
        Response response = await RestClient.Default.AssetManagement.DeleteVMHostAsync(id);
        if (!response.Succeeded)
        {
            // The passed id is logged alongside the error before the failure is returned to the
            // caller.
            LoggingHandler.Default.LogError($"Error while delete TenantId. Code: {response.Error.Code}, Message: {response.Error.Message}, TenantId: {id}");
            return ResultHelper.GetResult(response.Error);
        }

        return ResultHelper.Return();
    }

    #endregion VmHardware
}
