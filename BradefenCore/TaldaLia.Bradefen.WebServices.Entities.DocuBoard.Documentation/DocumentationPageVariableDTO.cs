using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageVariableDTO
    {
        public List<DocumentationPageVariableColumnDTO> Columns { get; set; }

        public List<DocumentationPageVariableConditionDTO> Conditions { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
