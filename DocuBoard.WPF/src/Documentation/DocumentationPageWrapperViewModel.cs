/*
 * Caliburn.Micro screen that wraps a documentation page view model. On construction it applies the
 * stored language to the current thread and sets its localized title. Afterwards it exposes the
 * wrapped page view model with change notification.
 */
using System.Threading;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Dashboard;

namespace DocuBoard.WPF.Views.Documentation
{
    public sealed class DocumentationPageWrapperViewModel : Screen
    {
        private DocumentationPageViewModel _pageViewModel;

        public DocumentationPageWrapperViewModel()
        {
            LocalLanguageInformation localLanguageInformation = IoC.Get<ILocalInformationStorageService>().LoadLocalInformation<LocalLanguageInformation>();
            Thread.CurrentThread.CurrentCulture = localLanguageInformation.SelectedLanguage ?? Thread.CurrentThread.CurrentCulture;
            // With no stored language, the culture stays as it was and the UI culture falls back
            // to that culture rather than keeping its own previous value.
            Thread.CurrentThread.CurrentUICulture = localLanguageInformation.SelectedLanguage ?? Thread.CurrentThread.CurrentCulture;

            // Read after both cultures are set, so the resource lookup uses the selected UI
            // culture.
            DisplayName = LocalizedStrings.DocumentationPageWrapperViewModel_DocumentationPageWrapperViewModel_NeueDokumentationsseite;
        }

        public DocumentationPageViewModel PageViewModel
        {
            get => _pageViewModel;
            set
            {
                _pageViewModel = value;
                NotifyOfPropertyChange();
            }
        }
    }
}
