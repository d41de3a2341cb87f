/*
 * Exposes the ERP server's image documentation operations as async calls that return Result
 * objects; these cover images, versions and their overview lists. Every method takes the same
 * path: it wraps its argument in a Request with the current TicketManager.Ticket, sends it through
 * the shared connection singleton, and checks Status. A status other than OK becomes an error
 * Result whose message names the method. The class keeps no state of its own, so calls do not
 * depend on each other's order.
 */
using Bradefen.Host.Messages;
using System.Linq;
using Bradefen.Interfaces.DocuBoard.ImageDocumentation;
using TaldaLia.Bradefen.DB.Bradefen.RBL;
using TaldaLia.Bradefen.DB.Bradefen.RBL.Benutzer;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using TaldaLia.Bradefen.WebServices.Entities.Common.Device;
using DocuBoard.DAL.Common;
using DocuBoard.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Thin wrapper over the ERP server. Each method makes one call through the shared
    /// web service instance and turns a failed Response into a failed Result. Exceptions
    /// thrown by the call are not caught here and reach the caller.
    /// </summary>
    public class ImageDocumentationService : IImageDocumentationService
    {
        #region Interface Implementations

        /// <summary>
        /// Deletion reports only success or failure. No data is read from the response.
        /// </summary>
        public async Task<Result> DeleteImage(int imageI3D)
        {
            // The ticket is read from TicketManager for each request rather than held in this
            // class, so whatever ticket is current at call time is the one sent.
            Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationDeleteImage(new Request<int> { Ticket = TicketManager.Ticket, Data = imageI3D }));

            // Any status other than OK counts as failure. There is no partial-success case.
            if (result.Status != StatusCode.OK)
            {
                // The message starts with the method name, followed by the server's error text and
                // code, so a logged failure shows which call it came from.
                return Result.AsError("DeleteImage Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // The success Result carries no value, and the response's Result field is never read.
            return Result.AsSuccess();
        }

        /// <summary>
        /// Same shape as DeleteImage, but the id sent identifies a version, and the Result again
        /// only reports success or failure.
        /// </summary>
        public async Task<Result> DeleteVersion(int versionI3D)
        {
            Response result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationDeleteVersion(new Request<int> { Ticket = TicketManager.Ticket, Data = versionI3D }));

            if (result.Status != StatusCode.OK)
            {
                // The fixed prefix is the only thing that tells this failure apart from the other
                // methods' failures in a log.
                return Result.AsError("DeleteVersion Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            return Result.AsSuccess();
        }

        public async Task<Result<AssetManagementImageEditImageDTO>> GetImageEditImage(int i3d)
        {
            // The id is sent unchecked, so a zero or negative value reaches the server, which
            // decides the outcome.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationGetImageEditImage(new Request<int> { Ticket = TicketManager.Ticket, Data = i3d }));

            if (result.Status != StatusCode.OK)
            {
                return Result<AssetManagementImageEditImageDTO>.AsError("GetImageEditImage Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // Only the first element is used. If the server answers OK with an empty list,
            // FirstOrDefault yields null and a success Result with a null value is returned, so
            // callers must check the value as well as the status. Any further elements are
            // ignored.
            return Result<AssetManagementImageEditImageDTO>.AsSuccess(result.Result.FirstOrDefault());
        }

        public async Task<Result<List<AssetManagementImageEditImageOverviewDTO>>> GetImageEditImageOverviewList(AssetManagementImageEditImageOverviewFilter filter)
        {
            // The generic argument is the element type, not the list. List calls read the whole Result
            // list, while single-object calls read its first item.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationGetImageEditImageOverviewList(new Request<AssetManagementImageEditImageOverviewFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            if (result.Status != StatusCode.OK)
            {
                return Result<List<AssetManagementImageEditImageOverviewDTO>>.AsError("GetImageEditImageOverviewList Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // The list is passed through as received. An OK response with zero items is still a
            // success with an empty list, not an error.
            return Result<List<AssetManagementImageEditImageOverviewDTO>>.AsSuccess(result.Result);
        }

        public async Task<Result<AssetManagementImageEditVersionDTO>> GetImageEditVersion(int i3d)
        {
            // Mirrors GetImageEditImage, but fetches a single version by its id.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationGetImageEditVersion(new Request<int> { Ticket = TicketManager.Ticket, Data = i3d }));

            if (result.Status != StatusCode.OK)
            {
                return Result<AssetManagementImageEditVersionDTO>.AsError("GetImageEditVersion Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // Same first-item rule as GetImageEditImage, so an empty OK response gives a null
            // version inside a success Result.
            return Result<AssetManagementImageEditVersionDTO>.AsSuccess(result.Result.FirstOrDefault());
        }

        public async Task<Result<List<AssetManagementImageEditVersionOverviewDTO>>> GetImageEditVersionOverviewList(AssetManagementImageEditVersionOverviewFilter filter)
        {
            // The filter is forwarded unchanged, and all filtering happens on the server.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationGetImageEditVersionOverviewList(new Request<AssetManagementImageEditVersionOverviewFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            if (result.Status != StatusCode.OK)
            {
                return Result<List<AssetManagementImageEditVersionOverviewDTO>>.AsError("GetImageEditVersionOverviewList Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // Passed through like the image overview list, so an empty list counts as success.
            return Result<List<AssetManagementImageEditVersionOverviewDTO>>.AsSuccess(result.Result);
        }
        public async Task<Result<AssetManagementImageEditImageDTO>> SaveOrUpdateImage(AssetManagementImageEditImageDTO image)
        {
            // On success the caller gets the object the server sends back, not the instance it
            // passed in.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationSaveOrUpdateImage(new Request<AssetManagementImageEditImageDTO> { Ticket = TicketManager.Ticket, Data = image }));

            if (result.Status != StatusCode.OK)
            {
                // The error Result holds no object. The caller still has only its own instance,
                // which the server did not confirm.
                return Result<AssetManagementImageEditImageDTO>.AsError("SaveOrUpdateImage Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // If the server sends back an empty list with an OK status, the success Result holds
            // null, and the data the caller sent is not echoed back.
            return Result<AssetManagementImageEditImageDTO>.AsSuccess(result.Result.FirstOrDefault());
        }
        public async Task<Result<AssetManagementImageEditImageOverviewDTO>> SaveOrUpdateImageOverview(AssetManagementImageEditImageOverviewDTO imageOverview)
        {
            // The overview object is sent as a whole, in the same Request shape as the other
            // saves.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationSaveOrUpdateImageOverview(new Request<AssetManagementImageEditImageOverviewDTO> { Ticket = TicketManager.Ticket, Data = imageOverview }));

            if (result.Status != StatusCode.OK)
            {
                return Result<AssetManagementImageEditImageOverviewDTO>.AsError("SaveOrUpdateImageOverview Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // As with SaveOrUpdateImage, the returned value is the server's first item, or null
            // when none is sent.
            return Result<AssetManagementImageEditImageOverviewDTO>.AsSuccess(result.Result.FirstOrDefault());
        }
        public async Task<Result<AssetManagementImageEditVersionDTO>> SaveOrUpdateVersion(AssetManagementImageEditVersionDTO version)
        {
            // The version is sent in the same Request shape as the other saves.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.ImageDocumentationSaveOrUpdateVersion(new Request<AssetManagementImageEditVersionDTO> { Ticket = TicketManager.Ticket, Data = version }));

            if (result.Status != StatusCode.OK)
            {
                return Result<AssetManagementImageEditVersionDTO>.AsError("SaveOrUpdateVersion Error:".GetFormattedServerError(result.Message, result.MessageCode));
            }

            // The first returned item becomes the value, and an empty list gives a success Result
            // holding null.
            return Result<AssetManagementImageEditVersionDTO>.AsSuccess(result.Result.FirstOrDefault());
        }

        #endregion
    }
}
