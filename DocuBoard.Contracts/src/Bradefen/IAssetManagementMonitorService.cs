/*
 * Declares the asynchronous monitor contract: read and delete both take
 * AssetManagementMonitorFilter, save takes one DTO, and every call returns Result.
 */
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementMonitorService
    {
        Task<Result<AssetManagementMonitorResponseDTO>> GetAssetManagementMonitorByFilter(AssetManagementMonitorFilter filter);

        Task<Result<AssetManagementMonitorDTO>> SaveAssetManagementMonitor(AssetManagementMonitorDTO request);

        Task<Result> DeleteAssetManagementMonitorByFilter(AssetManagementMonitorFilter request);
    }
}
