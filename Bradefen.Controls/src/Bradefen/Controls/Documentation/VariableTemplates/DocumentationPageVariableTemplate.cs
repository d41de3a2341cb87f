/*
 * Holds one documentation page variable definition that can serve as a Word document placeholder.
 * The constructor copies every argument into a settable property, so any of them can still be
 * replaced after construction.
 */
using System.Collections.Generic;
using Bradefen.Controls.WordProcessing;
using Bradefen.Interfaces.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation.VariableTemplates
{
    public class DocumentationPageVariableTemplate : IWordDocPlaceholder
    {
        /// <summary>
        /// Columns and cachingEnabled are optional, so callers may pass only the six leading
        /// values.
        /// </summary>
        public DocumentationPageVariableTemplate(string key, string caption, string description, string category, DocumentationPageVariableType type,
            string warningInfo, List<DocumentationPageVariableTemplateColumn> columns = null, bool cachingEnabled = true)
        {
            Key = key;
            Caption = caption;
            Description = description;
            Category = category;
            Type = type;
            WarningInfo = warningInfo;
            // Passing null or omitting columns yields a new empty list, so Columns is never null
            // right after construction.
            Columns = columns ?? new List<DocumentationPageVariableTemplateColumn>();
            // Caching stays on unless the caller passes false explicitly.
            CachingEnabled = cachingEnabled;
        }

        public string Key { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }

        public DocumentationPageVariableType Type { get; set; }

        public string WarningInfo { get; set; }

        public List<DocumentationPageVariableTemplateColumn> Columns { get; set; }

        public bool CachingEnabled { get; set; }
    }
}
