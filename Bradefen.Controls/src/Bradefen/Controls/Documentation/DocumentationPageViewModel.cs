using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation
{
    /// <summary>
    /// One documentation page in the editor: its name and rich text, saved through the documentation's logic.
    /// </summary>
    public class DocumentationPageViewModel : ViewModelBase
    {
        private readonly IDocumentationPageDialogManager _dialogManager;

        public DocumentationPageViewModel(IDocumentationPageDialogManager dialogManager)
        {
            _dialogManager = dialogManager;
            SaveCommand = new AsyncCommand(Save, () => Page != null);
        }

        public DocumentationPage Page { get; private set; }

        public DocumentationPageOverview ParentPage { get; private set; }

        public int CustomerI3D { get; private set; }

        public IDocumentationPageDocumentation Documentation { get; private set; }

        public string ErrorMessage
        {
            get { return GetProperty(() => ErrorMessage); }
            private set { SetProperty(() => ErrorMessage, value); }
        }

        public AsyncCommand SaveCommand { get; }

        public DocumentationPageViewModel Initialize(DocumentationPage page, DocumentationPageOverview parentPage, int customerI3D, IDocumentationPageDocumentation documentation)
        {
            Page = page;
            ParentPage = parentPage;
            CustomerI3D = customerI3D;
            Documentation = documentation;
            return this;
        }

        private async Task Save()
        {
            Result<List<DocumentationPage>> result = await Documentation.Logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { Page });
            ErrorMessage = result.IsError ? result.Message : null;
            if (!result.IsError && Documentation.PreviewViewModel != null)
                Documentation.PreviewViewModel.NeedsRefresh = true;
        }
    }
}
