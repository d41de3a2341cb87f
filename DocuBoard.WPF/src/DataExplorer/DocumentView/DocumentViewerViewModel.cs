/*
 * Conducts one viewer for a document. Initialize picks the viewer by file ending and activates it.
 * OnInitializeAsync then loads the bytes through the accessor and hands them over. On
 * deactivation, an editing viewer's changes are written back. Initialize must run first, because
 * the later steps use _accessor and _document.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Microsoft.VisualStudio.Threading;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView
{
    public class DocumentViewerViewModel : Conductor<IViewer>
    {
        private readonly IViewer[] _viewers;
        private IDocument _document;
        private IDocumentAccessor _accessor;

        public DocumentViewerViewModel(IViewer[] viewers)
        {
            _viewers = viewers;
        }

        public void Initialize(IDocumentAccessor accessor, IDocument document)
        {
            DisplayName = document?.Name;
            _document = document;
            _accessor = accessor;

            // Takes the first non-default viewer that has any ending matching the end of the name,
            // ignoring case. For example, "Report.PDF" matches a ".pdf" ending. Otherwise it takes
            // the first default viewer; First throws if the array has none.
            var viewer = _viewers.FirstOrDefault(f => !f.IsDefault && f.FileEndings.Any(d => _document.Name.EndsWith(d, System.StringComparison.InvariantCultureIgnoreCase))) ?? _viewers.First(f => f.IsDefault);

            // Activation is not awaited; Forget drops the task on purpose.
            ActivateItemAsync(viewer).Forget();
        }

        protected override async Task OnInitializeAsync(CancellationToken token)
        {
            var data = await _accessor.GetDocumentData(_document);

            if (data is not null)
            {
                ActiveItem.Initialize(_document, data);
            }
            else
            {
                // Without data, the viewer is deactivated but not closed, so nothing shows.
                await DeactivateItemAsync(ActiveItem, false, token);
            }
        }

        protected override async Task OnDeactivateAsync(bool close, CancellationToken token)
        {
            // Only viewers implementing IEditor can report changes; null means there is nothing to
            // save.
            var data = (ActiveItem as IEditor)?.GetChangedDocumentData();
            if (data is not null)
            {
                await _accessor.SaveDocumentData(_document, data);
            }

            // The save runs before the base deactivation.
            await base.OnDeactivateAsync(close, token);
        }
    }
}
