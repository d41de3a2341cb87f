/*
 * Sends device rating saves and filtered rating loads to the Bradefen web service through
 * ConnectionGenericRestfulService.Instance. Each method converts its argument with ToRequest,
 * awaits CallAsync, and turns the reply into a Result with ToSingleResult or ToResult. A null
 * reply becomes a failed Result with an empty message.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementDeviceRatingService : IAssetManagementDeviceRatingService
    {
        public async Task<Result<AssetManagementDeviceRatingDTO>> SaveOrUpdateAssetManagementDeviceRating(AssetManagementDeviceRatingDTO deviceRating) 
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateAssetManagementDeviceRating(deviceRating.ToRequest()));

            if (result == null)
            {
                // A null reply ends here with Success false and an empty message, so callers get a
                // failed Result and no exception.
                return new Result<AssetManagementDeviceRatingDTO>(false, "");
            }

            // The saved or updated rating becomes Value, with the service's Success and Message
            // kept.
            return result.ToSingleResult();
        }

        /// <summary>
        /// Load Asset Management Device Rating by filter
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementDeviceRatingDTO>>> LoadAssetManagementDeviceRatingByFilter(LoadAssetManagementDeviceRatingRequest request)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.LoadAssetManagementDeviceRatingByFilter(request.ToRequest()));

            if (result == null)
            {
                // As with saving, a null reply gives Success false and an empty message.
                return new Result<List<AssetManagementDeviceRatingDTO>>(false, "");
            }

            // The service's Success, Message and rating list are passed on unchanged.
            return result.ToResult();
        }
    }
}
