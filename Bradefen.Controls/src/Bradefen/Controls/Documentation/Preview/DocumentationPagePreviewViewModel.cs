using System.Threading.Tasks;
using Bradefen.Controls.Documentation.Export;
using Bradefen.Controls.WordProcessing;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.DocuBoard.Documentation;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation.Preview
{
    /// <summary>
    /// The whole documentation merged into one document (MergeWordPartsLogic), rebuilt on Refresh.
    /// The documentation sets NeedsRefresh whenever a page or the page list changes.
    /// </summary>
    public class DocumentationPagePreviewViewModel : BindableBase
    {
        private readonly IDocumentationPageDialogManager _dialogManager;
        private readonly IWordDocDataConnector _wordDocDataConnector;
        private IDocumentationPageDocumentation _documentation;
        private IWordDocDataProvider _dataProvider;
        private bool _needsRefresh = true;
        private string _contentRtf;
        private string _errorMessage;

        public DocumentationPagePreviewViewModel(IDocumentationPageDialogManager dialogManager, IWordDocDataConnector wordDocDataConnector)
        {
            _dialogManager = dialogManager;
            _wordDocDataConnector = wordDocDataConnector;
            RefreshCommand = new AsyncCommand(Refresh);
            ExportCommand = new AsyncCommand(Export);
        }

        public bool NeedsRefresh { get => _needsRefresh; set => SetProperty(ref _needsRefresh, value, () => NeedsRefresh); }

        /// <summary>
        /// The merged document; null until the first refresh.
        /// </summary>
        public string ContentRtf { get => _contentRtf; private set => SetProperty(ref _contentRtf, value, () => ContentRtf); }

        public string ErrorMessage { get => _errorMessage; private set => SetProperty(ref _errorMessage, value, () => ErrorMessage); }

        public AsyncCommand RefreshCommand { get; }

        public AsyncCommand ExportCommand { get; }

        /// <summary>
        /// The documentation whose pages are merged; it also supplies the variables' data.
        /// </summary>
        public void Initialize<TDocumentation>(TDocumentation documentation)
            where TDocumentation : IDocumentationPageDocumentation, IWordDocDataProvider
        {
            _documentation = documentation;
            _dataProvider = documentation;
            NeedsRefresh = true;
        }

        /// <summary>
        /// Merges the pages in document order; pages not loaded yet leave the preview as it is.
        /// </summary>
        public async Task Refresh()
        {
            var pages = _documentation?.SortedPages;
            if (pages == null)
                return;

            Result<string> result = await new MergeWordPartsLogic().MergeDocPartsToRtf(_dataProvider, _wordDocDataConnector, pages);
            if (result.Status == ResultStatus.Error)
            {
                ErrorMessage = result.Message;
                return;
            }

            ErrorMessage = null;
            ContentRtf = result.Data;
            NeedsRefresh = false;
        }

        private Task Export()
        {
            return _dialogManager.ShowExportView(new ExportDocumentationPageViewModel());
        }
    }
}
