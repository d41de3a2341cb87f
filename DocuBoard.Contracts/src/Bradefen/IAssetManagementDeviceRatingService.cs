/*
 * Declares saving or updating one device rating, which returns the rating DTO, and loading ratings
 * as a list through a request object, both wrapped in a Result.
 */
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementDeviceRatingService
    {
        Task<Result<AssetManagementDeviceRatingDTO>> SaveOrUpdateAssetManagementDeviceRating(AssetManagementDeviceRatingDTO deviceRating);
        Task<Result<List<AssetManagementDeviceRatingDTO>>> LoadAssetManagementDeviceRatingByFilter(LoadAssetManagementDeviceRatingRequest request);
    }
}
