using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Controls.Documentation.Preview;
using Bradefen.Controls.Documentation.VariableTemplates;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DocuBoard.Documentation;

namespace Bradefen.Controls.Documentation
{
    /// <summary>
    /// One loaded documentation (a root page and every page under it) with its variable data
    /// cache and preview; the host application implements it.
    /// </summary>
    public interface IDocumentationPageDocumentation
    {
        IDocumentationPageLogic Logic { get; }

        DocumentationPageVariableTemplateCollection VariableCollection { get; }

        DocumentationPageCache Cache { get; }

        DocumentationPagePreviewViewModel PreviewViewModel { get; }

        int RootDocumentationPageI3D { get; set; }

        ObservableCollection<DocumentationPage> AllPages { get; set; }

        /// <summary>
        /// The pages in document order; null until loaded.
        /// </summary>
        List<IWordDocPart> SortedPages { get; }

        Task Initialize(int rootI3D, int? customerI3D);

        void ClearCache();

        List<DocumentationPage> GetAllPagesUnder(DocumentationPage parentPage);

        Task<Result> DeleteDocumentationPage(DocumentationPage parentPage);

        Task<Result<List<DocumentationPage>>> SaveAsNewVersion();

        Task PublishNewDocumentationPageCreated(DocumentationPage documentationPage);

        Task<IDocumentationPageDocumentation> CreateNewDocumentation(int rootI3D, int? customerI3D);

        Task<Result<List<DocumentationPage>>> GenerateTemplatesFromDocumentationPage(int parentPageI3D, string category);
    }
}
