using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DocuBoard.Contracts.Bradefen.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace DocuBoard.WPF.Implementations
{
    /// <summary>
    /// Gives the Word document merge the documentation design styles (page, table and header
    /// styles) from the web service's design settings.
    /// </summary>
    public class WordDocDataConnectorService : IWordDocDataConnector
    {
        private readonly IDocumentationDesignSettingsService _designSettingsService;

        public WordDocDataConnectorService(IDocumentationDesignSettingsService designSettingsService)
        {
            _designSettingsService = designSettingsService;
        }

        public async Task<Result<List<DocumentationPagesStylesDTO>>> GetPageStyles(DocumentationPagesStylesFilter filter)
        {
            return Result<List<DocumentationPagesStylesDTO>>.AsSuccess(await _designSettingsService.GetDocumentationPageStylesByFilter(filter));
        }

        public async Task<Result<List<DocumentationPagesTableStyleDTO>>> GetTableStyles(DocumentationPagesTableStyleFilter filter)
        {
            return Result<List<DocumentationPagesTableStyleDTO>>.AsSuccess(await _designSettingsService.GetAssetManagementDocumentationDesignSettingsTableObjectsByFilter(filter));
        }

        public async Task<Result<List<DocumentationPagesHeaderStyleDTO>>> GetHeaderStyle(DocumentationPagesHeaderStyleFilter filter)
        {
            return Result<List<DocumentationPagesHeaderStyleDTO>>.AsSuccess(await _designSettingsService.GetAssetManagementDocumentationDesignHeaderObjectsByFilter(filter));
        }
    }
}
