using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageDTO : DocumentationPageOverviewDTO
    {
        public string Category { get; set; }

        public string ContentRtf { get; set; }

        public bool? HideFooter { get; set; }

        public bool? HideHeader { get; set; }

        public bool NameAsHeader { get; set; }

        public List<DocumentationPageVariableDTO> Variables { get; set; }
    }
}
