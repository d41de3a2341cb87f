/*
 * Lets callers read and save virtual-machine inventory (hosts, machines, snapshots, hardware and
 * hardware devices) through the Bradefen web service, and delete machines or hosts. Each method
 * wraps its argument with ToRequest, awaits CallAsync on the shared singleton
 * BradefenWebServiceInstance, and checks Succeeded before shaping the reply. Lookups walk an id
 * chain: hosts by customer id, machines by host id, snapshots and hardware by machine id. Getters
 * return response.Data as a list, saves return response.Entity, and deletes return a plain Result
 * with no payload.
 */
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
/// Stateless wrapper over the Bradefen web service. Every method turns an unsuccessful
/// response into a failed Result carrying the service's error instead of throwing, so callers must
/// check the Result. Only the two delete methods also log the failure.
/// </summary>
public class AssetManagementVMServerService : IAssetManagementVmServerService
{
    #region VmHost

    public async Task<Result<List<AssetManagementVMHostDTO>>> GetAllAssetManagementVmHostByCustomer(int customerId)
    {
        // The customer id is wrapped with ToRequest and sent through the singleton connection; the
        // await yields a response whose Succeeded flag decides which branch runs.
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVMHostByCustomer(customerId.ToRequest()));
        if (!response.Succeeded)
        {
            // On failure the service's Error is passed through unchanged, typed as a list result
            // so it matches the method's return type; no partial data is returned.
            return ResultHelper.GetResult<List<AssetManagementVMHostDTO>>(response.Error);
        }

        // ConvertData.ObjectArrayToObjectList turns the response's Data into a List of host DTOs;
        // the snapshot and hardware getters use LINQ ToList instead.
        var data = ConvertData.ObjectArrayToObjectList<AssetManagementVMHostDTO>(response.Data);

        return ResultHelper.Return(data);
    }

    public async Task<Result<AssetManagementVMHostDTO>> SaveAssetManagementVmHost(AssetManagementVMHostDTO assetManagementVmHostDto)
    {
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveVMHost(assetManagementVmHostDto.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHostDTO>(response.Error);
        }

        // The result holds the Entity the service sends back, not the DTO that was passed in, so
        // callers should take any server-assigned values from this result.
        return ResultHelper.Return(response.Entity);
    }

    #endregion

    #region VmMachine

    public async Task<Result<List<AssetManagementVMMachineDTO>>> GetAllAssetManagementVmMachineByVmHost(int vmHostId)
    {
        // The response is declared as Response of the machine DTO, so Data holds machine DTOs,
        // which are then converted to a list.
        Response<AssetManagementVMMachineDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAllVMMachinesByVMHostId(vmHostId.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMMachineDTO>>(response.Error);
        }

        var data = ConvertData.ObjectArrayToObjectList<AssetManagementVMMachineDTO>(response.Data);

        return ResultHelper.Return(data);
    }

    public async Task<Result<AssetManagementVMMachineDTO>> SaveAssetManagementVmMachine(AssetManagementVMMachineDTO assetManagementVmMachineDto)
    {
        Response<AssetManagementVMMachineDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveVMMachine(assetManagementVmMachineDto.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMMachineDTO>(response.Error);
        }

        // As with the other saves, the caller gets the service's returned Entity rather than the
        // argument.
        return ResultHelper.Return(response.Entity);
    }

    public async Task<Result<List<AssetManagementVMSnapshotDTO>>> GetAllAssetManagementVmSnapshotByVmMachine(int vmMachineId)
    {
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVMSnapshotsByVMMachine(vmMachineId.ToRequest()));

        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMSnapshotDTO>>(response.Error);
        }

        // Data is copied into a new list with LINQ ToList, not with ConvertData as in the host and
        // machine getters.
        return ResultHelper.Return(response.Data.ToList());
    }

    public async Task<Result<AssetManagementVMSnapshotDTO>> SaveAssetManagementVmSnapshot(AssetManagementVMSnapshotDTO assetManagementVmSnapshotDto)
    {
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveVMSnapshot(assetManagementVmSnapshotDto.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMSnapshotDTO>(response.Error);
        }

        return ResultHelper.Return(response.Entity);
    }

    public async Task<Result> DeleteVmMachinesWhereIdentifierNotInPassedList(DeleteVMMachinesWhereIdentifierNotInPassedListRequest request)
    {
        // The whole request object, not just an id, is converted and sent in one call.
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteVMMachinesWhereIdentifierNotInPassedList(request.ToRequest()));
        if (!response.Succeeded)
        {
            // The log line records the error code, message and the request's VMHostId, so a failed
            // delete can be traced to its host.
            DocuBoardLogging.DocuBoardBllLogger.Error($"Error while delete Virtual Machines. Code: {response.Error.Code}, Message: {response.Error.Message}, Vm host Id: {request.VMHostId}");
            // The non-generic GetResult overload is used because this method returns a Result with
            // no payload.
            return ResultHelper.GetResult(response.Error);
        }

        return ResultHelper.Return();
    }

    #endregion VmMachine

    #region VmHardware

    public async Task<Result<List<AssetManagementVMHardwareDTO>>> GetAllAssetManagementVmHardwareByVmMachine(int vmMachineId)
    {
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetVMHardwaresByVMMachine(vmMachineId.ToRequest()));

        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<List<AssetManagementVMHardwareDTO>>(response.Error);
        }

        // As in the snapshot getter, the hardware array is copied with ToList before it is wrapped
        // in a successful Result.
        var data = response.Data.ToList();
            
        return ResultHelper.Return(data);
    }

    public async Task<Result<AssetManagementVMHardwareDTO>> SaveAssetManagementVmHardware(AssetManagementVMHardwareDTO assetManagementVmHardwareDto)
    {
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveVMHardware(assetManagementVmHardwareDto.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHardwareDTO>(response.Error);
        }

        return ResultHelper.Return(response.Entity);
    }

    public async Task<Result<AssetManagementVMHardwareDeviceDTO>> SaveAssetManagementVmHardwareDevice(AssetManagementVMHardwareDeviceDTO assetManagementVmHardwareDeviceDto)
    {
        // Hardware devices are saved on their own call; this method saves only the device DTO it
        // is given.
        var response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveVMHardwareDevice(assetManagementVmHardwareDeviceDto.ToRequest()));
        if (!response.Succeeded)
        {
            return ResultHelper.GetResult<AssetManagementVMHardwareDeviceDTO>(response.Error);
        }

        return ResultHelper.Return(response.Entity);
    }

    public async Task<Result> DeleteEvteToHost(int id)
    {
        // The id is sent to the service's DeleteVMHost call, so this method removes a VM host by
        // that id.
        Response response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteVMHost(id.ToRequest()));
        if (!response.Succeeded)
        {
            // The error code, message and passed id are logged before the failure Result is
            // returned; on success nothing is logged.
            DocuBoardLogging.DocuBoardBllLogger.Error($"Error while delete TenantId. Code: {response.Error.Code}, Message: {response.Error.Message}, TenantId: {id}");
            return ResultHelper.GetResult(response.Error);
        }

        return ResultHelper.Return();
    }

    #endregion VmHardware
}
