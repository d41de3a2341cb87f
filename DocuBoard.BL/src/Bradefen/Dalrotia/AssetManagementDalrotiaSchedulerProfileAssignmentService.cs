/*
 * Wraps three remote operations on scheduler profile assignments (fetch by filter, save or update
 * a list, delete by filter) so that callers get a Result instead of raw responses or exceptions.
 * Every method follows the same path. It builds a Request stamped with the current
 * TicketManager.Ticket, attaches the payload with SetReqObject, sends it through the shared
 * ConnectionGenericRestfulService.Instance web service via CallAsync, and then maps the outcome.
 * No state is kept between calls, so the methods can be called in any order.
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
    public partial class AssetManagementDalrotiaSchedulerProfileAssignmentService : IAssetManagementDalrotiaSchedulerProfileAssignmentService
    {
        /// <summary>
        /// The filter is sent unchanged. On success, response.Value is passed through with no null
        /// or count check, so the caller gets whatever list the service returned.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>> GetAssetManagementDalrotiaSchedulerProfileAssignment(AssetManagementDalrotiaSchedulerProfileAssignmentFilter filter)
        {
            try
            {
                // The global:: prefix is required because inside DocuBoard.BL.Bradefen.Dalrotia a bare
                // Bradefen would bind to DocuBoard.BL.Bradefen instead of the top-level Bradefen
                // namespace.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetAssetManagementDalrotiaSchedulerProfileAssignment(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                // A missing response and one flagged unsuccessful both map to the same error
                // result. Callers therefore cannot tell the two apart from the Result alone.
                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }        

        /// <summary>
        /// The result carries response.Value, not the toSave list passed in, so any difference
        /// between the two comes from the service.
        /// </summary>
        public async Task<Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>> SaveOrUpdateAssetManagementDalrotiaSchedulerProfileAssignment(List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO> toSave)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateAssetManagementDalrotiaSchedulerProfileAssignment(new Request { Ticket = TicketManager.Ticket }.SetReqObject(toSave)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// Only the success flag decides the outcome here. Any value in the response is discarded
        /// and a plain Result is returned.
        /// </summary>
        public async Task<Result> DeleteAssetManagementDalrotiaSchedulerProfileAssignment(AssetManagementDalrotiaSchedulerProfileAssignmentFilter filter)
        {
            try
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteAssetManagementDalrotiaSchedulerProfileAssignment(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }//if

                return Result.GetSuccessResult();
            }
            catch (Exception exception)
            {
                // Exceptions thrown while building or awaiting the call land here. The exception
                // is passed along with the caption, whereas the error branch above passes only the
                // caption.
                return Result.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }
    }
}
