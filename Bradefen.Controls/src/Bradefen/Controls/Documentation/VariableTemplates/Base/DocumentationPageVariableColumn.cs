using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.VariableTemplates.Base
{
    /// <summary>
    /// A column a table variable shows: the data column it takes and the header shown for it (the
    /// column's own name when DisplayName is blank). Its place in the variable's list is its place
    /// in the table.
    /// </summary>
    public class DocumentationPageVariableColumn
    {
        public DocumentationPageVariableColumn()
        {
        }

        public DocumentationPageVariableColumn(DocumentationPageVariableColumnDTO dto)
        {
            ColumnName = dto.ColumnName;
            DisplayName = dto.DisplayName;
        }

        public string ColumnName { get; set; }

        public string DisplayName { get; set; }

        public DocumentationPageVariableColumnDTO ToDto()
        {
            return new DocumentationPageVariableColumnDTO { ColumnName = ColumnName, DisplayName = DisplayName };
        }
    }
}
