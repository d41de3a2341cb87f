/*
 * Declares asynchronous read, save-or-update and filter-based delete for three style record kinds:
 * page styles, table styles and header styles. Unlike the sibling contracts, results are bare
 * lists or a bare Task with no Result wrapper, so failure cannot come back as a Result value.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Documentation
{
    public interface IDocumentationDesignSettingsService
    {
        Task<List<DocumentationPagesStylesDTO>> GetDocumentationPageStylesByFilter(DocumentationPagesStylesFilter filter);

        /// <summary>
        /// Page styles are saved one DTO at a time, yet a list comes back. Table and header styles
        /// instead take a list.
        /// </summary>
        Task<List<DocumentationPagesStylesDTO>> SaveOrUpdateDocumentationPagesStyles(DocumentationPagesStylesDTO assignments);

        Task DeleteDocumentationPagesStylesByFilter(DocumentationPagesStylesFilter filter);

        Task<List<DocumentationPagesTableStyleDTO>> GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(DocumentationPagesTableStyleFilter filter);

        Task<List<DocumentationPagesTableStyleDTO>> SaveOrUpdateDocumentationDesignSettingsTable(List<DocumentationPagesTableStyleDTO> assignments);

        Task DeleteAssetManagementDocumentationDesignSettingsTableObjectsByFilter(DocumentationPagesTableStyleFilter filter);

        Task<List<DocumentationPagesHeaderStyleDTO>> GetAssetManagementDocumentationDesignHeaderObjectsByFilter(DocumentationPagesHeaderStyleFilter filter);

        Task<List<DocumentationPagesHeaderStyleDTO>> SaveOrUpdateAssetManagementDocumentationDesignHeaderObjects(List<DocumentationPagesHeaderStyleDTO> assignments);

        Task DeleteAssetManagementDocumentationDesignHeaderObjectsByFilter(DocumentationPagesHeaderStyleFilter filter);
    }
}
