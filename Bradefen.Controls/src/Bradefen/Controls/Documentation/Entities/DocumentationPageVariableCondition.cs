using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.Entities
{
    /// <summary>
    /// A filter on one column of a table variable: rows whose column value does not meet the
    /// condition are left out of the page.
    /// </summary>
    public class DocumentationPageVariableCondition
    {
        public string ColumnName { get; set; }

        public DocumentationPageVariableConditionType ConditionType { get; set; }

        public string ConditionValue { get; set; }

        public static DocumentationPageVariableCondition FromDto(DocumentationPageVariableConditionDTO dto)
        {
            return new DocumentationPageVariableCondition
            {
                ColumnName = dto.ColumnName,
                ConditionType = (DocumentationPageVariableConditionType)dto.ConditionType,
                ConditionValue = dto.ConditionValue
            };
        }

        /// <summary>
        /// The condition as the web service stores it (and as the page cache keys its entries).
        /// </summary>
        public DocumentationPageVariableConditionDTO ToDto()
        {
            return new DocumentationPageVariableConditionDTO
            {
                ColumnName = ColumnName,
                ConditionType = (int)ConditionType,
                ConditionValue = ConditionValue
            };
        }
    }
}
