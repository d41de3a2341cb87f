using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.Export
{
    /// <summary>
    /// The content of an exported documentation file (JSON): its pages.
    /// </summary>
    public class ExportDocumentationPagesContainer
    {
        public List<DocumentationPageDTO> DocumentationPages { get; set; }
    }
}
