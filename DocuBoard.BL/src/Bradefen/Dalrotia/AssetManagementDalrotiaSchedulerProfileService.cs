/*
 * Exposes fetch, save-or-update and delete for scheduler profiles through the shared remote web
 * service, in the same pattern as the assignment service in this namespace. Each method stamps a
 * new Request with the current TicketManager.Ticket, attaches its argument with SetReqObject and
 * awaits CallAsync on ConnectionGenericRestfulService.Instance. A null or unsuccessful response
 * yields an error result with CAPTION_ERROR_MESSAGE. Exceptions raised inside the try block become
 * exception results, so failures reach callers as values rather than throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.Dalrotia;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using DocuBoard.Contracts.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.BL.Bradefen.Dalrotia
{
    public partial class AssetManagementDalrotiaSchedulerProfileService : IAssetManagementDalrotiaSchedulerProfileService
    {
        /// <summary>
        /// The ticket is read when the request is built, so each call uses whichever ticket
        /// TicketManager holds at that moment.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>> GetAssetManagementDalrotiaSchedulerProfile(AssetManagementDalrotiaSchedulerProfileFilter filter)
        {
            try
            {
                // global:: keeps Bradefen from resolving to the enclosing DocuBoard.BL.Bradefen
                // namespace.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetAssetManagementDalrotiaSchedulerProfile(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                // response.Value goes back unchanged, with no check for a null or empty list.
                return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }        

        /// <summary>
        /// Sends the whole list in one request. The result holds the list returned by the service,
        /// not the toSave instance.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>> SaveOrUpdateAssetManagementDalrotiaSchedulerProfile(List<AssetManagementDalrotiaSchedulerProfileDTO> toSave)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateAssetManagementDalrotiaSchedulerProfile(new Request { Ticket = TicketManager.Ticket }.SetReqObject(toSave)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// Deletion is selected by the same filter type used for fetching. Only IsCallSuccess
        /// decides the result, and the response value is ignored.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDalrotiaSchedulerProfile(AssetManagementDalrotiaSchedulerProfileFilter filter)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteAssetManagementDalrotiaSchedulerProfile(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                return Result.GetSuccessResult();
            }
            catch (Exception exception)
            {
                // Unlike the error branch, this branch passes the caught exception together with
                // the caption.
                return Result.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }
    }
}
