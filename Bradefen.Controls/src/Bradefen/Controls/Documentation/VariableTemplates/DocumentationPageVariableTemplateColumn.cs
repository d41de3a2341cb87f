namespace Bradefen.Controls.Documentation.VariableTemplates
{
    /// <summary>
    /// A column a table variable's template offers, named as in the variable's data table.
    /// </summary>
    public class DocumentationPageVariableTemplateColumn
    {
        public DocumentationPageVariableTemplateColumn(string columnName)
        {
            ColumnName = columnName;
        }

        public string ColumnName { get; }
    }
}
