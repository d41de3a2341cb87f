using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for virtualisation inventory, arranged as host, machine, then snapshots and
    /// hardware read by machine id. DeleteVmMachinesWhereIdentifierNotInPassedList prunes every
    /// machine whose identifier is missing from the request. Sending an incomplete list therefore
    /// deletes machines that still exist.
    /// </summary>
    public interface IAssetManagementVmServerService
    {
        /// <summary>
        /// Service call wrapper to get all vm host items from backend
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementVMHostDTO>>> GetAllAssetManagementVmHostByCustomer(int customerId);
        /// <summary>
        /// Service call wrapper to save all vm host items from backend
        /// </summary>
        /// <param name="assetManagementVmHostDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementVMHostDTO>> SaveAssetManagementVmHost(AssetManagementVMHostDTO assetManagementVmHostDto);
        /// <summary>
        /// Service call wrapper to get all vm machine items from backend
        /// </summary>
        /// <param name="vmHostId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementVMMachineDTO>>> GetAllAssetManagementVmMachineByVmHost(int vmHostId);
        /// <summary>
        /// Service call wrapper to save all vm machine items from backend
        /// </summary>
        /// <param name="assetManagementVmMachineDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementVMMachineDTO>> SaveAssetManagementVmMachine(AssetManagementVMMachineDTO assetManagementVmMachineDto);
        /// <summary>
        /// Service call wrapper to get all vm snapshot items from backend
        /// </summary>
        /// <param name="vmMachineId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementVMSnapshotDTO>>> GetAllAssetManagementVmSnapshotByVmMachine(int vmMachineId);
        /// <summary>
        /// Service call wrapper to save all vm snapshot items from backend
        /// </summary>
        /// <param name="assetManagementVmSnapshotDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementVMSnapshotDTO>> SaveAssetManagementVmSnapshot(AssetManagementVMSnapshotDTO assetManagementVmSnapshotDto);
        /// <summary>
        /// Service call wrapper to delete all vm machines from will identifiers not in a given list
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<Result> DeleteVmMachinesWhereIdentifierNotInPassedList(DeleteVMMachinesWhereIdentifierNotInPassedListRequest request);
        /// <summary>
        /// Service call wrapper to get all vm hardware items from backend
        /// </summary>
        /// <param name="vmMachineId"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementVMHardwareDTO>>> GetAllAssetManagementVmHardwareByVmMachine(int vmMachineId);
        /// <summary>
        /// Service call wrapper to save all vm hardware items from backend
        /// </summary>
        /// <param name="assetManagementVmHardwareDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementVMHardwareDTO>> SaveAssetManagementVmHardware(AssetManagementVMHardwareDTO assetManagementVmHardwareDto);
        /// <summary>
        /// Save method for <see cref="AssetManagementVMHardwareDeviceDTO"/>
        /// </summary>
        /// <param name="assetManagementVmHardwareDeviceDto"></param>
        /// <returns></returns>
        Task<Result<AssetManagementVMHardwareDeviceDTO>> SaveAssetManagementVmHardwareDevice(AssetManagementVMHardwareDeviceDTO assetManagementVmHardwareDeviceDto);
        /// <summary>
        /// Service call wrapper to delete a evteto host by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<Result> DeleteEvteToHost(int id);
    }
}
