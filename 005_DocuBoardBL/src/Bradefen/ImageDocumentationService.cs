using Bradefen.Host.Interfaces;
using Bradefen.Host.Messages;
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
using Bradefen.Interfaces.Common.Device;
using TaldaLia.Bradefen.WebServices.Entities.Common.Device;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Thin wrapper over the ERP server. Each method posts one request through the shared
    /// BradefenConnection instance and turns a failed Response into a failed Result. Exceptions
    /// thrown by Post are not caught here and reach the caller.
    /// </summary>
    public class ImageDocumentationService : IImageDocumentationService
    {
        #region Interface Implementations

        /// <summary>
        /// Deletion reports only success or failure. No data is read from the response.
        /// </summary>
        public async Task<Result> DeleteImage(int imageI3D)
        {
            Response result = await BradefenConnection.Instance.Post(new ImageDocumentationDeleteImageRequestData(imageI3D));

            if (!result.Success)
            {
                // The message starts with the method name, followed by the server's error text and
                // code, so a logged failure shows which call it came from.
                return Result.Failure("DeleteImage Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result.Ok();
        }

        public async Task<Result> DeleteVersion(int versionI3D)
        {
            Response result = await BradefenConnection.Instance.Post(new ImageDocumentationDeleteVersionRequestData(versionI3D));

            if (!result.Success)
            {
                return Result.Failure("DeleteVersion Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result.Ok();
        }

        public async Task<Result<AssetManagementImageEditImageDTO>> GetImageEditImage(int i3d)
        {
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditImageDTO>(new ImageDocumentationGetImageEditImageRequestData(i3d));

            if (!result.Success)
            {
                return Result<AssetManagementImageEditImageDTO>.Failure("GetImageEditImage Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<AssetManagementImageEditImageDTO>.Ok(result.Data);
        }

        public async Task<Result<List<AssetManagementImageEditImageOverviewDTO>>> GetImageEditImageOverviewList(AssetManagementImageEditImageOverviewFilter filter)
        {
            // The generic argument is the element type, not the list. List calls read DataList,
            // while single-object calls read Data.
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditImageOverviewDTO>(new ImageDocumentationGetImageEditImageOverviewListRequestData(filter));

            if (!result.Success)
            {
                return Result<List<AssetManagementImageEditImageOverviewDTO>>.Failure("GetImageEditImageOverviewList Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<List<AssetManagementImageEditImageOverviewDTO>>.Ok(result.DataList);
        }

        public async Task<Result<AssetManagementImageEditVersionDTO>> GetImageEditVersion(int i3d)
        {
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditVersionDTO>(new ImageDocumentationGetImageEditVersionRequestData(i3d));

            if (!result.Success)
            {
                return Result<AssetManagementImageEditVersionDTO>.Failure("GetImageEditVersion Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<AssetManagementImageEditVersionDTO>.Ok(result.Data);
        }

        public async Task<Result<List<AssetManagementImageEditVersionOverviewDTO>>> GetImageEditVersionOverviewList(AssetManagementImageEditVersionOverviewFilter filter)
        {
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditVersionOverviewDTO>(new ImageDocumentationGetImageEditVersionOverviewListRequestData(filter));

            if (!result.Success)
            {
                return Result<List<AssetManagementImageEditVersionOverviewDTO>>.Failure("GetImageEditVersionOverviewList Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<List<AssetManagementImageEditVersionOverviewDTO>>.Ok(result.DataList);
        }
        public async Task<Result<AssetManagementImageEditImageDTO>> SaveOrUpdateImage(AssetManagementImageEditImageDTO image)
        {
            // On success the caller gets the object the server sends back, not the instance it
            // passed in.
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditImageDTO>(new ImageDocumentationSaveOrUpdateImageRequestData(image));

            if (!result.Success)
            {
                return Result<AssetManagementImageEditImageDTO>.Failure("SaveOrUpdateImage Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<AssetManagementImageEditImageDTO>.Ok(result.Data);
        }
        public async Task<Result<AssetManagementImageEditImageOverviewDTO>> SaveOrUpdateImageOverview(AssetManagementImageEditImageOverviewDTO imageOverview)
        {
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditImageOverviewDTO>(new ImageDocumentationSaveOrUpdateImageOverviewRequestData(imageOverview));

            if (!result.Success)
            {
                return Result<AssetManagementImageEditImageOverviewDTO>.Failure("SaveOrUpdateImageOverview Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<AssetManagementImageEditImageOverviewDTO>.Ok(result.Data);
        }
        public async Task<Result<AssetManagementImageEditVersionDTO>> SaveOrUpdateVersion(AssetManagementImageEditVersionDTO version)
        {
            var result = await BradefenConnection.Instance.Post<AssetManagementImageEditVersionDTO>(new ImageDocumentationSaveOrUpdateVersionRequestData(version));

            if (!result.Success)
            {
                return Result<AssetManagementImageEditVersionDTO>.Failure("SaveOrUpdateVersion Error:".GetFormattedServerError(result.Fehler, result.Code));
            }

            return Result<AssetManagementImageEditVersionDTO>.Ok(result.Data);
        }

        #endregion
    }
}
