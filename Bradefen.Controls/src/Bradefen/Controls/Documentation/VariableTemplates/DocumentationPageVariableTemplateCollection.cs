using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;

namespace Bradefen.Controls.Documentation.VariableTemplates
{
    /// <summary>
    /// The documentation page variables, by key. The built-in variables are keyed by hidden
    /// strings that this code does not carry, so only variables added under their key are found here.
    /// </summary>
    public class DocumentationPageVariableTemplateCollection
    {
        private IDocumentationPageLogic _logic;

        public Dictionary<string, DocumentationPageVariableTemplate> AllVariables { get; } = new Dictionary<string, DocumentationPageVariableTemplate>();

        /// <summary>
        /// The custom fields (eigene Felder) the table variables can show; empty until loaded.
        /// </summary>
        public List<AssetManagementCustomCategoryColumnDTO> CustomPropertyColumns { get; private set; } = new List<AssetManagementCustomCategoryColumnDTO>();

        public Task SetDocumentationPageLogic(IDocumentationPageLogic logic)
        {
            _logic = logic;
            return StartLoadCustomProperties();
        }

        /// <summary>
        /// Reloads the custom fields; on an error the fields loaded before stay.
        /// </summary>
        public async Task StartLoadCustomProperties()
        {
            if (_logic == null)
                return;

            var result = await _logic.GetCustomPropertyColumns();
            if (!result.IsError && result.Data != null)
                CustomPropertyColumns = result.Data;
        }
    }
}
