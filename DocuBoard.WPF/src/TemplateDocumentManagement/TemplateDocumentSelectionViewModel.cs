/*
 * Dialog screen for picking one document from a list passed to Initilize. Ok is available only
 * while a template is selected, and it closes the screen with a true result. Cancel closes it
 * without a result.
 */
using System.Collections.Generic;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.TemplateDocumentManagement
{
    public class TemplateDocumentSelectionViewModel : Screen
    {
        public TemplateDocumentSelectionViewModel()
        {
            DisplayName = LocalizedStrings.TemplateDocumentSelectionViewModel_TemplateDocumentSelectionViewModel_Vorlagenauswahl;
        }

        private DocumentDTO _selectedTemplate;
        public DocumentDTO SelectedTemplate {
            get => _selectedTemplate;
            set
            {
                Set(ref _selectedTemplate, value);
                // CanOk is derived from the selection, so its change is raised here to refresh the
                // Ok action.
                NotifyOfPropertyChange(() => CanOk);
            }
        }

        private IList<DocumentDTO> _templates;
        public IList<DocumentDTO> Templates
        {
            get => _templates;
            set => Set(ref _templates, value);
        }

        public bool CanOk => SelectedTemplate != null;

        /// <summary>
        /// This stores the caller's list reference as given and must run before the dialog is
        /// shown.
        /// </summary>
        public void Initilize(IList<DocumentDTO> documents)
        {
            Templates = documents;
        }
        
        public void Ok()
        {
            // The true result tells the caller to read SelectedTemplate.
            TryCloseAsync(true);
        }

        public void Cancel()
        {
            TryCloseAsync();
        }
    }
}
