namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageVariableColumnDTO
    {
        public string ColumnName { get; set; }

        public string DisplayName { get; set; }
    }
}
