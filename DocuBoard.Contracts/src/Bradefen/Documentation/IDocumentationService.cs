/*
 * Declares asynchronous operations on documentation pages, each returning a Result-wrapped list of
 * DocumentationPageDTO or its overview type. Overview, full and old-version reads share
 * DocumentationPageFilter. Page lists can be saved, imported or given new versions. Pages can also
 * be turned into templates and templates into pages.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.Sync;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Documentation
{
    public interface IDocumentationService
    {
        Task<Result<List<DocumentationPageOverviewDTO>>> GetDocumentationPageOverviews(DocumentationPageFilter filter);

        Task<Result<List<DocumentationPageDTO>>> GetDocumentationPages(DocumentationPageFilter filter);

        Task<Result<List<DocumentationPageDTO>>> GetDocumentationPageOldVersions(DocumentationPageFilter filter);

        Task<Result<List<DocumentationPageDTO>>> SaveOrUpdateDocumentationPages(List<DocumentationPageDTO> pages);

        Task<Result<List<DocumentationPageDTO>>> ImportDocumentationPages(List<DocumentationPageDTO> pages);

        Task<Result<List<DocumentationPageDTO>>> GenerateDocumentationPagesFromTemplates(CopyDocumentationPageTemplateRequest request);

        /// <summary>
        /// Takes a single int for the parent page, the only operation here with no DTO, list,
        /// filter or request parameter.
        /// </summary>
        Task<Result<List<DocumentationPageDTO>>> GenerateTemplatesFromDocumentationPages(int parentPageI3D);

        Task<Result<List<DocumentationPageDTO>>> GenerateNewDocumentationPagesVersions(List<DocumentationPageDTO> pages);
    }
}
