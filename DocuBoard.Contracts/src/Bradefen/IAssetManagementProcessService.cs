/*
 * Declares the asynchronous process contract. Processes are listed per customerId and saved as a
 * DTO, items are fetched by processId, and delete takes the whole DTO, each returning Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring.Processes;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

public interface IAssetManagementProcessService
{
    Task<Result<List<AssetManagementProcessDTO>>> GetAssetManagementProcessesAsync(int customerId);

    Task<Result<AssetManagementProcessItemsDTO>> GetAssetManagementProcessItems(int processId);

    Task<Result<AssetManagementProcessDTO>> SaveAssetManagementProcessAsync(AssetManagementProcessDTO assetManagementProcessDto);

    Task<Result> DeleteAssetManagementProcessAsync(AssetManagementProcessDTO assetManagementProcessDto);
}
