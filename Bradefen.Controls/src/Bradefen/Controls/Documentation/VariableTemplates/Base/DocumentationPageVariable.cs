using System.Collections.Generic;
using System.Linq;
using Bradefen.Controls.Documentation.Entities;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.VariableTemplates.Base
{
    /// <summary>
    /// A variable placed on a documentation page: which columns of its table it shows, in which
    /// order, and which conditions filter its rows.
    /// </summary>
    public class DocumentationPageVariable
    {
        public DocumentationPageVariable()
        {
            Columns = new List<DocumentationPageVariableColumn>();
            Conditions = new List<DocumentationPageVariableCondition>();
        }

        public DocumentationPageVariable(DocumentationPageVariableDTO dto)
        {
            Id = dto.Id;
            Name = dto.Name;
            Columns = dto.Columns?.Select(column => new DocumentationPageVariableColumn(column)).ToList() ?? new List<DocumentationPageVariableColumn>();
            Conditions = dto.Conditions?.Select(DocumentationPageVariableCondition.FromDto).ToList() ?? new List<DocumentationPageVariableCondition>();
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public List<DocumentationPageVariableColumn> Columns { get; set; }

        public List<DocumentationPageVariableCondition> Conditions { get; set; }

        public DocumentationPageVariableDTO ToDto()
        {
            return new DocumentationPageVariableDTO
            {
                Id = Id,
                Name = Name,
                Columns = Columns?.Select(column => column.ToDto()).ToList(),
                Conditions = Conditions?.Select(condition => condition.ToDto()).ToList()
            };
        }
    }
}
