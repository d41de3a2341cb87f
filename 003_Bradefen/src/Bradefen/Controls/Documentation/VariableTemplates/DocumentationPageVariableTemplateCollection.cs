using System.Collections.Generic;

namespace Bradefen.Controls.Documentation.VariableTemplates
{
    /// <summary>
    /// The documentation page variables, by key. The built-in variables are keyed by hidden
    /// strings that this code does not carry, so only variables added under their key are found here.
    /// </summary>
    public class DocumentationPageVariableTemplateCollection
    {
        public Dictionary<string, DocumentationPageVariableTemplate> AllVariables { get; } = new Dictionary<string, DocumentationPageVariableTemplate>();
    }
}
