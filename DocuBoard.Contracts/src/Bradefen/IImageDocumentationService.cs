/*
 * Declares operations for image documentation, built on two kinds of record, images and versions,
 * each with an overview form and a full form. Overview lists are read through dedicated filters,
 * full records are read by int id, and any of the four forms can be saved. Only images and
 * versions can be deleted by I3D. The using aliases fix each DTO name to the
 * DocuBoard.ImageDocumentation entity types.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AssetManagementImageEditImageDTO = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageDTO;
using AssetManagementImageEditVersionDTO = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionDTO;
using AssetManagementImageEditImageOverviewDTO = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditImageOverviewDTO;
using AssetManagementImageEditVersionOverviewDTO = TaldaLia.Bradefen.WebServices.Entities.DocuBoard.ImageDocumentation.AssetManagementImageEditVersionOverviewDTO;
using DocuBoard.Common;
using Bradefen.Interfaces.DocuBoard.ImageDocumentation;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IImageDocumentationService
    {
        /// <summary>
        /// The filter types come from Bradefen.Interfaces.DocuBoard.ImageDocumentation.
        /// </summary>
        Task<Result<List<AssetManagementImageEditImageOverviewDTO>>> GetImageEditImageOverviewList(AssetManagementImageEditImageOverviewFilter filter);
        Task<Result<List<AssetManagementImageEditVersionOverviewDTO>>> GetImageEditVersionOverviewList(AssetManagementImageEditVersionOverviewFilter filter);
        Task<Result<AssetManagementImageEditImageDTO>> GetImageEditImage(int id);
        Task<Result<AssetManagementImageEditVersionDTO>> GetImageEditVersion(int id);
        Task<Result<AssetManagementImageEditImageDTO>> SaveOrUpdateImage(AssetManagementImageEditImageDTO image);
        /// <summary>
        /// The image overview form has its own save, separate from SaveOrUpdateImage.
        /// </summary>
        Task<Result<AssetManagementImageEditImageOverviewDTO>> SaveOrUpdateImageOverview(AssetManagementImageEditImageOverviewDTO imageOverview);
        Task<Result<AssetManagementImageEditVersionDTO>> SaveOrUpdateVersion(AssetManagementImageEditVersionDTO version);
        Task<Result> DeleteImage(int imageI3D);
        Task<Result> DeleteVersion(int versionI3D);
    }
}
