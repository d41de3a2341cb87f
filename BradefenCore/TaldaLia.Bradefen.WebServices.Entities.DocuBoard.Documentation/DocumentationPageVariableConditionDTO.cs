namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation
{
    public class DocumentationPageVariableConditionDTO
    {
        public string ColumnName { get; set; }

        public int ConditionType { get; set; }

        public string ConditionValue { get; set; }
    }
}
